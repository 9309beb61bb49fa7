using System.Text;

using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
	/// <summary>
	/// Reads from a row of the KDS_THEME_ORDER_TYPE table.
	/// </summary>
	internal class KDS_THEME_ORDER_TYPE
	{
		/// <summary>
		/// Reads are deferred to each property access.
		/// </summary>
		BinaryDataSet m_bds;
		int m_row;


		#region Accessors

		/// <summary>
		/// Columns 0 to 4 map to the KDS_THEME_ORDER_TYPE row in order.
		/// </summary>
		public long KdsThemeOrderTypeID { get { return m_bds.GetInt64(m_row, 0); } }
		public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public int OrdTypeIndex { get { return m_bds.GetInt32(m_row, 2); } }
		public long KdsThemeID { get { return m_bds.GetInt64(m_row, 3); } }
		/// <summary>
		/// The device mask is returned as the stored string with no decoding.
		/// </summary>
		public string OrderDeviceMask { get { return m_bds.GetString(m_row, 4); } }

		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="bds">binary dataset containing the records</param>
		/// <param name="row">row index within the table</param>
		public KDS_THEME_ORDER_TYPE(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}
}
