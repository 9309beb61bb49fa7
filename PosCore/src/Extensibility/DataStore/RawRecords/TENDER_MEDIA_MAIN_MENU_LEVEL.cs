/*
 * Exposes one row of a BinaryDataSet as typed, read-only properties. Each getter reads its column
 * by ordinal at the moment it is called, so nothing is cached between reads.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
	#region TENDER_MEDIA_MAIN_MENU_LEVEL

	internal class TENDER_MEDIA_MAIN_MENU_LEVEL
	{
		private BinaryDataSet m_bds;
		private int m_row;

		public int TendMedMainMenuLvlID { get { return m_bds.GetInt32(m_row, 0); } }
		public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public int TendMedID { get { return m_bds.GetInt32(m_row, 2); } }
		public int MenuLvlIndex { get { return m_bds.GetInt32(m_row, 3); } }
		
		public TENDER_MEDIA_MAIN_MENU_LEVEL(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}

	#endregion
}
