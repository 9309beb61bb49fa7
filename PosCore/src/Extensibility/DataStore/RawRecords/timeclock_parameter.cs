/*
 * Reads one parameter row from a BinaryDataSet, columns 0 to 19 with no gaps, through typed
 * getters that are called on every access. Apart from the ID, the hierarchy ID, the enabled flag
 * and the option string, the row is a set of small numeric settings.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
	#region TIMECLOCK_PARAMETER

	internal class TIMECLOCK_PARAMETER
	{
		private BinaryDataSet m_bds;
		private int m_row;

		public int TmClkParmID { get { return m_bds.GetInt32(m_row, 0); } }
		public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public bool TimeClockEnabled { get { return m_bds.GetBoolean(m_row, 2); } }
		public string OptionBits { get { return m_bds.GetString(m_row, 3); } }
		/// <summary>
		/// Columns 4 through 16, plus 18 and 19, are all read with GetInt16, so each of them comes
		/// back as a short.
		/// </summary>
		public short EarlyIn { get { return m_bds.GetInt16(m_row, 4); } }
		public short LateIn { get { return m_bds.GetInt16(m_row, 5); } }
		public short EarlyOut { get { return m_bds.GetInt16(m_row, 6); } }
		public short LateOut { get { return m_bds.GetInt16(m_row, 7); } }
		/// <summary>
		/// The min and max values sit in adjacent column pairs (8/9, 10/11, 12/13 and 14/15), and
		/// nothing here checks that a min is not above its max.
		/// </summary>
		public short MinorUnpaidMin { get { return m_bds.GetInt16(m_row, 8); } }
		public short MinorUnpaidMax { get { return m_bds.GetInt16(m_row, 9); } }
		public short MinorPaidMin { get { return m_bds.GetInt16(m_row, 10); } }
		public short MinorPaidMax { get { return m_bds.GetInt16(m_row, 11); } }
		public short UnpaidMin { get { return m_bds.GetInt16(m_row, 12); } }
		public short UnpaidMax { get { return m_bds.GetInt16(m_row, 13); } }
		public short PaidMin { get { return m_bds.GetInt16(m_row, 14); } }
		public short PaidMax { get { return m_bds.GetInt16(m_row, 15); } }
		public short StartOfDay { get { return m_bds.GetInt16(m_row, 16); } }
		/// <summary>
		/// StartOfWeek is the only column read as a single byte.
		/// </summary>
		public byte StartOfWeek { get { return m_bds.GetByte(m_row, 17); } }
		public short LinesPerCard { get { return m_bds.GetInt16(m_row, 18); } }
		public short LineFeeds { get { return m_bds.GetInt16(m_row, 19); } }

		public TIMECLOCK_PARAMETER(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}

	#endregion
}
