/*
 * Typed read-only view of one BinaryDataSet row with four contiguous columns, 0 through 3, each
 * getter reading the set afresh with the stored row index.
 */
using System;
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class ORDER_TYPE
    {
        private readonly BinaryDataSet m_bds;
        private readonly Int32 m_row;

        public Int32 OrdTypeID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public Int16 OrdTypeIndex
        {
            get { return m_bds.GetInt16(m_row, 2); }
        }

        public Int64 NameID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }

        /// <summary>
        /// Stores the set and row unchecked, so a bad row index only surfaces when a property is
        /// read.
        /// </summary>
        public ORDER_TYPE(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
