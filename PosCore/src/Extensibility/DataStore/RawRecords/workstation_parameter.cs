/*
 * Reads one parameter row from a BinaryDataSet through typed getters called on each access. It
 * covers columns 0 to 4 and 7 to 15 with strings, ints and one short.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
	#region WORKSTATION_PARAMETER

	internal class WORKSTATION_PARAMETER
	{
		private BinaryDataSet m_bds;
		private int m_row;

		public int WkstaParamID { get { return m_bds.GetInt32(m_row, 0); } }
		public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public int MaxCheckDetail { get { return m_bds.GetInt32(m_row, 2); } }
		public int LinesPerPage { get { return m_bds.GetInt32(m_row, 3); } }
		public string KeyboardFile { get { return m_bds.GetString(m_row, 4); } }
		/// <summary>
		/// The ordinal jumps from 4 to 7: columns 5 and 6 have no property.
		/// </summary>
		public int DbUpdateFrequency { get { return m_bds.GetInt32(m_row, 7); } }
		public int AutoOnlineTransLimit { get { return m_bds.GetInt32(m_row, 8); } }
		/// <summary>
		/// ReplayMode is the only 16-bit column; the other numeric columns are 32-bit.
		/// </summary>
		public short ReplayMode { get { return m_bds.GetInt16(m_row, 9); } }
		public string DBUserName { get { return m_bds.GetString(m_row, 10); } }
		public string DbPassword { get { return m_bds.GetString(m_row, 11); } }
		public int OnDemandReplayFrequencyCheck { get { return m_bds.GetInt32(m_row, 12); } }
		public int StatisticsPeriodicUpdateFreq { get { return m_bds.GetInt32(m_row, 13); } }
		public int StatisticsInitialUpdateDelay { get { return m_bds.GetInt32(m_row, 14); } }
		public string SAPassword { get { return m_bds.GetString(m_row, 15); } }
		
		public WORKSTATION_PARAMETER(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}

	#endregion
}
