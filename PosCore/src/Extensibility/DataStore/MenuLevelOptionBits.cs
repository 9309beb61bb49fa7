/*
 * Holds two single-bit flags, 1 and 2, which combine to 3.
 */
namespace Elmetor.PosCore.Extensibility.DataStore
{
	/// <summary>
	/// MenuLevelOptionBits OptionBits
	/// </summary>
	public enum MenuLevelOptionBits
	{
		RePressRevertsToDefault		= 0x00000001,
		BoundToParent				= 0x00000002
	};
}
