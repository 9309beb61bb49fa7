/*
 * Exposes one BinaryDataSet row as get-only typed properties, each reading a fixed column of the
 * stored row on every access. System supplies the DateTime type used by the start, end and cancel
 * columns.
 */
using Elmetor.EGatewayHandlerCommon;
using System;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class GROUP_EVENT_DEF
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long GroupEventDefID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        public string EventCode { get { return m_bds.GetString(m_row, 4); } }
        public long GroupEventTypeID { get { return m_bds.GetInt64(m_row, 5); } }
        public long GroupEventSubTypeID { get { return m_bds.GetInt64(m_row, 6); } }
        public DateTime StartDateTime { get { return m_bds.GetDateTime(m_row, 7); } }
        public bool StartAutoTrigger { get { return m_bds.GetBoolean(m_row, 8); } }
        public DateTime EndDateTime { get { return m_bds.GetDateTime(m_row, 9); } }
        public bool EndAutoTrigger { get { return m_bds.GetBoolean(m_row, 10); } }
        /// <summary>
        /// NextGroupEventDefID and PrevGroupEventDefID share the 64-bit type of GroupEventDefID.
        /// Columns 12 and 13 are skipped, so Attendance is read from column 14, and new properties
        /// for the skipped columns must use those indexes.
        /// </summary>
        public long NextGroupEventDefID { get { return m_bds.GetInt64(m_row, 11); } }
        public long Attendance { get { return m_bds.GetInt64(m_row, 14); } }
        public long PrevGroupEventDefID { get { return m_bds.GetInt64(m_row, 15); } }
        public DateTime CancelDateTime { get { return m_bds.GetDateTime(m_row, 16); } }

        public GROUP_EVENT_DEF(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
