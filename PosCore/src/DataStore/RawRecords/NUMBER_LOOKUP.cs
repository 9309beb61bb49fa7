/*
 * Reads four typed columns, 0 to 3, from one BinaryDataSet row, calling the set each time a
 * property is used.
 */
using System;
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class NUMBER_LOOKUP
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public Int32 NluID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        /// <summary>
        /// NluIndex is Int16 here, the same type as MENU_ITEM_DETAIL.NluIndex, while NluID is
        /// Int32.
        /// </summary>
        public Int16 NluIndex
        {
            get { return m_bds.GetInt16(m_row, 2); }
        }

        public Int64 NameID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }

        public NUMBER_LOOKUP(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
