/*
 * Exposes one BinaryDataSet row as read-only properties, reading each value from the set on demand
 * with the stored row index and a fixed column ordinal.
 */
using System;
using System.Data;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class PAGE_CONTENT_AREA
    {
        private readonly BinaryDataSet m_bds;
        private readonly Int32 m_row;

        public Int32 PageContentAreaID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public String DynamicAreaKey
        {
            get { return m_bds.GetString(m_row, 1); }
        }

        public Int64 ContentDataID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }

        public Int32 PageID
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }

        public Int64 DescriptionID
        {
            get { return m_bds.GetInt64(m_row, 5); }
        }

        /// <summary>
        /// Columns 6 and 7 are not exposed, so ChangeSetObjNum reads ordinal 8. Shifting that
        /// number would silently read a different column.
        /// </summary>
        public Int32 ChangeSetObjNum
        {
            get { return m_bds.GetInt32(m_row, 8); }
        }

        /// <summary>
        /// Stores the set and row unchecked, and both fields are readonly afterwards.
        /// </summary>
        public PAGE_CONTENT_AREA(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
