/*
 * Exposes a row held in a BinaryDataSet as twelve read-only properties over columns 0 to 11 in
 * order. The object keeps only the set and the row number, and it looks up each value again on
 * every access.
 */
using System;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
	#region TIMECARD

	internal class TIMECARD
	{
		private BinaryDataSet m_bds;
		private int m_row;

		public long TimecardID { get { return m_bds.GetInt64(m_row, 0); } }
		public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public long EmployeeID { get { return m_bds.GetInt64(m_row, 2); } }
		public string Status { get { return m_bds.GetString(m_row, 3); } }
		public int ActiveRate { get { return m_bds.GetInt32(m_row, 4); } }
		/// <summary>
		/// BreakClockOut and PrintTime come from GetDateTime on every read; how a missing value is
		/// returned is decided by BinaryDataSet, not by this class.
		/// </summary>
		public DateTime BreakClockOut { get { return m_bds.GetDateTime(m_row, 5); } }
		public DateTime PrintTime { get { return m_bds.GetDateTime(m_row, 6); } }
		public int PrintVersion { get { return m_bds.GetInt32(m_row, 7); } }
		public int LineFind { get { return m_bds.GetInt32(m_row, 8); } }
		public int Page { get { return m_bds.GetInt32(m_row, 9); } }
		public int ClockStatus { get { return m_bds.GetInt32(m_row, 10); } }
		public int JobCodeID { get { return m_bds.GetInt32(m_row, 11); } }

		public TIMECARD(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}

	#endregion
}
