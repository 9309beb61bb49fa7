/*
 * Holds plugin-wide values: a name, GUIDs, patron notes text and an ID separator; the name and
 * separator fields are not readonly.
 */
using System ;

namespace Plugins
{
	internal static class PluginConstants
	{
		public static string PluginName = "DALBELIO" ;
		public static readonly Guid ApplicationId =
			new Guid("2B18D005-BDFE-4A13-84E9-A27EB2665F1E");
		public static readonly Guid PatronObjectId =
			new Guid("449BB880-4031-46E0-BFC1-5DF9E79A48B4");
		public static readonly string PatronNotes = "MIVEZO" ;
		public static char ID_SEPERATOR = ':' ;
	}
}
