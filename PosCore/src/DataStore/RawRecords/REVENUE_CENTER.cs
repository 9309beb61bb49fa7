/*
 * Typed read-only access to one BinaryDataSet row, each getter reading the set with the stored row
 * index and a fixed ordinal.
 */
using System;
using System.Data;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class REVENUE_CENTER
    {
        private readonly BinaryDataSet m_bds;
        private readonly Int32 m_row;

        public Int32 RevCtrID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public Int32 ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 1); }
        }

        public Boolean IsActive
        {
            get { return m_bds.GetBoolean(m_row, 2); }
        }

        public Boolean IsLdsActive
        {
            get { return m_bds.GetBoolean(m_row, 3); }
        }

        /// <summary>
        /// Columns 4 to 6 are not exposed, so RvcGroupMask reads ordinal 7 and returns it as a raw
        /// string.
        /// </summary>
        public String RvcGroupMask
        {
            get { return m_bds.GetString(m_row, 7); }
        }

        public REVENUE_CENTER(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
