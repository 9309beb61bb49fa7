using System.Text;

using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
	/// <summary>
	/// Reads from a row of the LOCALE_INFORMATION table.
	/// </summary>
	internal class LOCALE_INFORMATION
	{
		/// <summary>
		/// Properties read from the dataset on demand.
		/// </summary>
		BinaryDataSet m_bds;
		int m_row;


		#region Accessors

		/// <summary>
		/// NameID comes before ObjectNumber here (columns 2 and 3), which is the reverse of most
		/// tables.
		/// </summary>
		public int LocaleInfoID { get { return m_bds.GetInt32(m_row, 0); } }
		public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public long NameID { get { return m_bds.GetInt64(m_row, 2); } }
		public int ObjectNumber { get { return m_bds.GetInt32(m_row, 3); } }
		/// <summary>
		/// Separators are returned as stored strings.
		/// </summary>
		public string DecimalSeparator { get { return m_bds.GetString(m_row, 4); } }
		public string ThousandsSeparator { get { return m_bds.GetString(m_row, 5); } }

		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="bds">binary dataset containing the records</param>
		/// <param name="row">row index within the table</param>
		public LOCALE_INFORMATION(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}
}
