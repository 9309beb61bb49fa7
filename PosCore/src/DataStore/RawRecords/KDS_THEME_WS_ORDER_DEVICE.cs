using System.Text;

using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
	/// <summary>
	/// Reads from a row of the KDS_THEME_WS_ORDER_DEVICE table.
	/// </summary>
	internal class KDS_THEME_WS_ORDER_DEVICE
	{
		/// <summary>
		/// Properties read from the dataset row each time they are accessed.
		/// </summary>
		BinaryDataSet m_bds;
		int m_row;


		#region Accessors

		/// <summary>
		/// Column order must match KDS_THEME_WS_ORDER_DEVICE; WorkstationID is 32-bit, the other
		/// IDs 64-bit.
		/// </summary>
		public long KdsThemeWsOrderDeviceID { get { return m_bds.GetInt64(m_row, 0); } }
		public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public int WorkstationID { get { return m_bds.GetInt32(m_row, 2); } }
		public long KdsThemeID { get { return m_bds.GetInt64(m_row, 3); } }
		public string OrderDeviceMask { get { return m_bds.GetString(m_row, 4); } }

		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="bds">binary dataset containing the records</param>
		/// <param name="row">row index within the table</param>
		public KDS_THEME_WS_ORDER_DEVICE(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}
}
