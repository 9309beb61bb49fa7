/*
 * Read-only access to one BinaryDataSet row, with columns 0 to 5 mapped in order and each value
 * read from the set on demand via the stored row.
 */
using System;
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class PRODUCTION_ITEM
    {
        private readonly BinaryDataSet m_bds;
        private readonly Int32 m_row;

        public Int64 ProductionItemID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public Int32 ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }

        public Int64 NameID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }

        /// <summary>
        /// Holds an object number, not a row ID. This class does no lookup of the record it refers
        /// to.
        /// </summary>
        public Int32 KdsHighlightSchemeObjNum
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }

        public Int32 ShelfLife
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }

        /// <summary>
        /// Stores both arguments unchecked.
        /// </summary>
        public PRODUCTION_ITEM(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
