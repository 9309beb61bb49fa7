/*
 * Wraps a single BinaryDataSet row as four typed getters over columns 0 to 3. The object stores
 * only the set and the row index, and it reads the values again on each access.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
	#region TENDER_MEDIA_ORDR_DVC

	internal class TENDER_MEDIA_ORDR_DVC
	{
		private BinaryDataSet m_bds;
		private int m_row;

		public int TendMedOrdDvcID { get { return m_bds.GetInt32(m_row, 0); } }
		public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public int TendMedID { get { return m_bds.GetInt32(m_row, 2); } }
		public int OrdDvcIndex { get { return m_bds.GetInt32(m_row, 3); } }

		public TENDER_MEDIA_ORDR_DVC(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}

	#endregion
}
