/*
 * Maps one BinaryDataSet row to four typed properties. Each property is read by ordinal on every
 * access.
 */
using System;
using Elmetor.Common;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Logging;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class DISCOUNT_ITEMIZER
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int DscntItmzrID { get { return m_bds.GetInt32(m_row,0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row,1); } }
        /// <summary>
        /// DscntItmzrIndex is Int16, the same width DISCOUNT_ITEMIZER_DISCOUNT uses for its own
        /// DscntItmzrIndex.
        /// </summary>
        public Int16 DscntItmzrIndex { get { return m_bds.GetInt16(m_row,2); } }
        public Int64 NameID { get { return m_bds.GetInt64(m_row,3); } }

        public DISCOUNT_ITEMIZER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
