using System.Text;

using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
	/// <summary>
	/// Reads from a row of the LOYALTY_CONFIG table.
	/// </summary>
	internal class LOYALTY_CONFIG
	{
		/// <summary>
		/// Each accessor performs a fresh read of its column.
		/// </summary>
		BinaryDataSet m_bds;
		int m_row;


		#region Accessors

		/// <summary>
		/// Columns 0 to 4 follow the LOYALTY_CONFIG row order.
		/// </summary>
		public long LoyaltyConfigID { get { return m_bds.GetInt64(m_row, 0); } }
		public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
		public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
		/// <summary>
		/// Option bits are returned as the raw stored string.
		/// </summary>
		public string OptionBits { get { return m_bds.GetString(m_row, 4); } }

		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="bds">binary dataset containing the records</param>
		/// <param name="row">row index within the table</param>
		public LOYALTY_CONFIG(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}
}
