/*
 * Read-only, typed access to one row of a BinaryDataSet. The wrapper keeps only the set reference
 * and row number, and it resolves each property by calling the set with a fixed column ordinal.
 */
using System;
using System.Data;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class PAGE
    {
        private readonly BinaryDataSet m_bds;
        private readonly Int32 m_row;

        public Int32 PageID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public Int32 ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 1); }
        }

        /// <summary>
        /// Ordinals 2 and 3 have no property, so HierStrucID comes from column 4 here rather than
        /// column 1 as in most other records.
        /// </summary>
        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 4); }
        }

        public Int64 NameID
        {
            get { return m_bds.GetInt64(m_row, 5); }
        }

        public Int32 PageTemplateID
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }

        public Int32 ChangeSetObjNum
        {
            get { return m_bds.GetInt32(m_row, 7); }
        }
        
        public Int32 TemplateType
        {
            get { return m_bds.GetInt32(m_row, 8); }
        }
        
        public String InternalTemplate
        {
            get { return m_bds.GetString(m_row, 9); }
        }
        
        public String TemplateConfiguration
        {
            get { return m_bds.GetString(m_row, 10); }
        }
        
        public Int32 PageTemplateNum
        {
            get { return m_bds.GetInt32(m_row, 11); }
        }

        /// <summary>
        /// Stores both arguments as passed. Nothing is validated until a getter runs, and the
        /// readonly fields keep the wrapper on this one row.
        /// </summary>
        public PAGE(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
