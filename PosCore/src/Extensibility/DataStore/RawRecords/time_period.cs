/*
 * Reads a row out of a BinaryDataSet through six typed properties over columns 0 to 5.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
	#region TIME_PERIOD

	internal class TIME_PERIOD
	{
		private BinaryDataSet m_bds;
		private int m_row;

		public int TimePeriodID { get { return m_bds.GetInt32(m_row, 0); } }
		public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
		public int PeriodID { get { return m_bds.GetInt32(m_row, 3); } }
		/// <summary>
		/// Column 4 is read as a boolean; the other columns are integers, and column 1 is the only
		/// 64-bit one.
		/// </summary>
		public bool NoOverhead { get { return m_bds.GetBoolean(m_row, 4); } }
		public int TrkGrpID { get { return m_bds.GetInt32(m_row, 5); } }

		public TIME_PERIOD(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}

	#endregion
}
