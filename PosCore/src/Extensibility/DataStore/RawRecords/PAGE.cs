/*
 * Serves as a typed read-only accessor for one BinaryDataSet row: the stored dataset and row index
 * feed every getter, and each getter reads its column afresh on each access.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class PAGE
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public PAGE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        public int PageID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 1); }
        }
        /// <summary>
        /// HierStrucID sits at ordinal 4 here, not at 1 as in most of these row views. Columns 2
        /// and 3 are skipped.
        /// </summary>
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 4); }
        }
        public long NameID
        {
            get { return m_bds.GetInt64(m_row, 5); }
        }
        public int PageTemplateID
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }
        public int ChangeSetObjNum
        {
            get { return m_bds.GetInt32(m_row, 7); }
        }
        public int TemplateType
        {
            get { return m_bds.GetInt32(m_row, 8); }
        }
        /// <summary>
        /// InternalTemplate and TemplateConfiguration come back as unparsed strings; nothing here
        /// interprets their contents.
        /// </summary>
        public string InternalTemplate
        {
            get { return m_bds.GetString(m_row, 9); }
        }
        public string TemplateConfiguration
        {
            get { return m_bds.GetString(m_row, 10); }
        }
        public int PageTemplateNum
        {
            get { return m_bds.GetInt32(m_row, 11); }
        }
    }
}
