// Placeholder for the launcher's missing icon resource: a blank 48×48 image for the launch button.
using System.Drawing;

namespace MiveZo.ButtonLauncher.Resources
{
	internal static class Icons
	{
		internal static Bitmap mivezo1 => new Bitmap(48, 48);
	}
}
