/*
 * Holds a BinaryDataSet and a row index and turns columns 0 to 3 into typed properties, reading
 * column 1 as a 64-bit integer and the others as 32-bit.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
	#region WORKSTATION_ORDER_DEVICE

	internal class WORKSTATION_ORDER_DEVICE
	{
		private BinaryDataSet m_bds;
		private int m_row;

		public int WkstaOrdDvcID { get { return m_bds.GetInt32(m_row, 0); } }
		public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public int WorkstationID { get { return m_bds.GetInt32(m_row, 2); } }
		public int OrdDvcIndex { get { return m_bds.GetInt32(m_row, 3); } }

		public WORKSTATION_ORDER_DEVICE(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}

	#endregion
}
