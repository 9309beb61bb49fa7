/*
 * Reads a row from a BinaryDataSet on demand: a 64-bit ID and hierarchy ID in columns 0 and 1,
 * then two 32-bit object numbers in columns 2 and 3.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
	#region USER_EXPERIENCE_ASSIGNMENT

	internal class USER_EXPERIENCE_ASSIGNMENT
	{
		private BinaryDataSet m_bds;
		private int m_row;

		public long UserExpAssignmentID { get { return m_bds.GetInt64(m_row, 0); } }
		public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public int DefaultUserExpObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
		public int DefaultKdsUserExpObjectNumber { get { return m_bds.GetInt32(m_row, 3); } }

		public USER_EXPERIENCE_ASSIGNMENT(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}

	#endregion
}
