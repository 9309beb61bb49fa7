/*
 * Wraps one BinaryDataSet row as four read-only values; VoidReasonIndex at column 2 is read as a
 * 16-bit integer and NameID at column 3 as a 64-bit one.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
	#region VOID_REASON

	internal class VOID_REASON
	{
		private BinaryDataSet m_bds;
		private int m_row;

		public int VoidReasonID { get { return m_bds.GetInt32(m_row, 0); } }
		public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public short VoidReasonIndex { get { return m_bds.GetInt16(m_row, 2); } }
		public long NameID { get { return m_bds.GetInt64(m_row, 3); } }

		public VOID_REASON(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}

	#endregion
}
