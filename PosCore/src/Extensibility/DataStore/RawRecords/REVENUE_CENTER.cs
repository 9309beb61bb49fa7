/*
 * Gives typed read-only access to one BinaryDataSet row, with each getter reading its fixed
 * ordinal from the stored dataset and row on every call.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class REVENUE_CENTER
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public REVENUE_CENTER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        public int RevCtrID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 1); }
        }
        public bool IsActive
        {
            get { return m_bds.GetBoolean(m_row, 2); }
        }
        public bool IsLdsActive
        {
            get { return m_bds.GetBoolean(m_row, 3); }
        }
        /// <summary>
        /// Ordinal 7 follows 3, leaving columns 4 to 6 unread. The group mask comes back as a
        /// string.
        /// </summary>
        public string RvcGroupMask
        {
            get { return m_bds.GetString(m_row, 7); }
        }
    }
}
