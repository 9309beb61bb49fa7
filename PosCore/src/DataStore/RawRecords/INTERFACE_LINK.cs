/*
 * Reads four consecutive columns, 0 through 3, of one BinaryDataSet row through typed getters,
 * each time a property is accessed.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class INTERFACE_LINK
    {
        public int   InterfaceLinkID          { get { return m_bds.GetInt32(m_row, 0); }}
        public Int64 HierStrucID              { get { return m_bds.GetInt64(m_row, 1); }}
        /// <summary>
        /// Read as a plain int from column 2. No ordering or uniqueness is enforced here.
        /// </summary>
        public int   LinkIndex                { get { return m_bds.GetInt32(m_row, 2); }}
        public int   InterfaceID              { get { return m_bds.GetInt32(m_row, 3); }}

        public INTERFACE_LINK(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        private BinaryDataSet m_bds;
        private int m_row;
    }
}
