/*
 * Wraps one BinaryDataSet row as four read-only properties. Each one reads its column from the
 * dataset at call time.
 */
using System;
using System.Data;
using Elmetor.PosCore.Extensibility;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class CHANGE_SET
    {
        /// <summary>
        /// The ordinals run 0 to 3 with no gaps.
        /// </summary>
        private enum Columns
        {
            ChangeSetID = 0,
            HierStrucID = 1,
            ObjectNumber = 2,
            NameID = 3
        }

        private BinaryDataSet m_bds;
        private int m_row;
        /// <summary>
        /// ChangeSetID is read as a 32-bit int, which matches the ChangeSetID column read by
        /// CHANGE_SET_TIMETABLE.
        /// </summary>
        public int ChangeSetID { get { return m_bds.GetInt32(m_row, (int)Columns.ChangeSetID); } }
        public Int64 HierStrucID { get { return m_bds.GetInt64(m_row, (int)Columns.HierStrucID); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, (int)Columns.ObjectNumber); } }
        public Int64 NameID { get { return m_bds.GetInt64(m_row, (int)Columns.NameID); } }

        public CHANGE_SET(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
