/*
 * Presents one row of a BinaryDataSet as an interface link, reading four columns by fixed ordinal
 * on each property access and caching nothing.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class INTERFACE_LINK
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int InterfaceLinkID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public int LinkIndex
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }
        /// <summary>
        /// Int32, the same width as INTERFACE.InterfaceID at column 0 of that record.
        /// </summary>
        public int InterfaceID
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }

        /// <summary>
        /// Stores references only; no column is read here.
        /// </summary>
        public INTERFACE_LINK(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
