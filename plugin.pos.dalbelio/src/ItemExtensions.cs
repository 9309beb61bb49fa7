using System ;

namespace Plugins
{
	/// <summary>
	/// Splits the composite keys the controller builds: "itemId:seatIndex" for ticket lines and
	/// "table:seat" for table names.
	/// </summary>
	public static class ItemExtensions
	{
		/// <summary>
		/// The seat part of "itemId:seatIndex"; 1 when the key has no seat.
		/// </summary>
		public static int SeatIndex(this string s)
			=> IsCombined(s, PluginConstants.ID_SEPERATOR) ? Convert.ToInt32(s.SeatItem(PluginConstants.ID_SEPERATOR)) : 1 ;

		/// <summary>
		/// The item id part of "itemId:seatIndex".
		/// </summary>
		public static string IndexItem(this string s)
			=> s.TableItem(PluginConstants.ID_SEPERATOR) ;

		/// <summary>
		/// The text after the separator, or null when there is none.
		/// </summary>
		public static string SeatItem(this string s, char separator = ':')
			=> IsCombined(s, separator) ? s.Substring(s.IndexOf(separator) + 1) : null ;

		/// <summary>
		/// The text before the separator, or the whole text when there is none.
		/// </summary>
		public static string TableItem(this string s, char separator = ':')
			=> IsCombined(s, separator) ? s.Substring(0, s.IndexOf(separator)) : s ;

		public static bool IsCombined(string s, char separator)
			=> s.IndexOf(separator) >= 0 ;
	}
}
