/*
 * Read-only typed wrapper for one BinaryDataSet row. Each getter forwards the stored row and a
 * fixed ordinal to the set's typed reader, so no column values are held in the object itself.
 */
using System;
using System.Data;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class PAGE_TEMPLATE
    {
        private readonly BinaryDataSet m_bds;
        private readonly Int32 m_row;

        public Int32 PageTemplateID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public Int32 ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 1); }
        }

        /// <summary>
        /// Ordinals 2 and 3 are skipped, so the columns read here run 0, 1, and then 4 through 8.
        /// </summary>
        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 4); }
        }

        public Int64 ContentDataID
        {
            get { return m_bds.GetInt64(m_row, 5); }
        }

        public Int64 NameID
        {
            get { return m_bds.GetInt64(m_row, 6); }
        }

        public Boolean IsDefault
        {
            get { return m_bds.GetBoolean(m_row, 7); }
        }

        public String OptionBits
        {
            get { return m_bds.GetString(m_row, 8); }
        }
        
        /// <summary>
        /// Stores both arguments without checks.
        /// </summary>
        public PAGE_TEMPLATE(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
