/*
 * Provides a typed view of one row in a BinaryDataSet: column 0 as a 64-bit index, columns 1 and 2
 * as strings and column 3 as a 16-bit number.
 */
using System;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
	#region TIME_ZONE

	internal class TIME_ZONE
	{
		private BinaryDataSet m_bds;
		private int m_row;

		public long TzIndex { get { return m_bds.GetInt64(m_row, 0); } }
		public string TimeZone { get { return m_bds.GetString(m_row, 1); } }
		public string DisplayName { get { return m_bds.GetString(m_row, 2); } }
		public short MinuteDiff { get { return m_bds.GetInt16(m_row, 3); } }

		public TIME_ZONE(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}

	#endregion
}
