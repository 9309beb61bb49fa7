/*
 * Presents one row of the language information table in a BinaryDataSet as read-only properties.
 * The dataset and row index given to the constructor are kept, and each property call reads its
 * column fresh through the matching typed getter. Most text settings come back as raw strings with
 * no conversion in this class. These include the separator and digit characters, file names and
 * locale strings.
 */
using System.Text;

using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
	/// <summary>
	/// Reads from a row of the LANGUAGE_INFORMATION table.
	/// </summary>
	internal class LANGUAGE_INFORMATION
	{
		/// <summary>
		/// Set once by the constructor; every accessor reads through this pair.
		/// </summary>
		BinaryDataSet m_bds;
		int m_row;


		#region Accessors

		public int LangID { get { return m_bds.GetInt32(m_row, 0); } }
		public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
		public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
		public string OptionBits { get { return m_bds.GetString(m_row, 4); } }
		/// <summary>
		/// DotChar, CommaChar and Digits are returned as strings, not single chars, so callers must
		/// handle their length.
		/// </summary>
		public string DotChar { get { return m_bds.GetString(m_row, 5); } }
		public string CommaChar { get { return m_bds.GetString(m_row, 6); } }
		public string Digits { get { return m_bds.GetString(m_row, 7); } }
		public string TrnFile { get { return m_bds.GetString(m_row, 8); } }
		public string OpsDisplayCfg { get { return m_bds.GetString(m_row, 9); } }
		public string UserDisplayCfg { get { return m_bds.GetString(m_row, 10); } }
		public string PrintingFont { get { return m_bds.GetString(m_row, 11); } }
		public int FontSize { get { return m_bds.GetInt32(m_row, 12); } }
		public int LineSpacing { get { return m_bds.GetInt32(m_row, 13); } }
		public int LeftMargin { get { return m_bds.GetInt32(m_row, 14); } }
		public int KeyboardLayout { get { return m_bds.GetInt32(m_row, 15); } }
		public string LocaleString { get { return m_bds.GetString(m_row, 16); } }
		/// <summary>
		/// The four font ids are 32-bit columns, unlike PrintingFont, which is read as a string.
		/// </summary>
		public int ImpactFontID1 { get { return m_bds.GetInt32(m_row, 17); } }
		public int ImpactFontID2 { get { return m_bds.GetInt32(m_row, 18); } }
		public int ThermalFontID1 { get { return m_bds.GetInt32(m_row, 19); } }
		public int ThermalFontID2 { get { return m_bds.GetInt32(m_row, 20); } }
		public int LocaleID { get { return m_bds.GetInt32(m_row, 21); } }
		public int CompareFlags { get { return m_bds.GetInt32(m_row, 22); } }
		/// <summary>
		/// Ordinal 25 follows 22 here, because each property is tied to its column position in the
		/// table.
		/// </summary>
		public string AltTrnFile { get { return m_bds.GetString(m_row, 25); } }
		/// <summary>
		/// The report logon settings are returned exactly as stored in the dataset.
		/// </summary>
		public string WsReportsLogonName { get { return m_bds.GetString(m_row, 26); } }
		public string WsReportsPassword { get { return m_bds.GetString(m_row, 27); } }
		public string WsReportsLanguage { get { return m_bds.GetString(m_row, 28); } }
		public string LCDCustomerDisplayFont { get { return m_bds.GetString(m_row, 29); } }

		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="bds">binary dataset containing the records</param>
		/// <param name="row">row index within the table</param>
		public LANGUAGE_INFORMATION(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}
}
