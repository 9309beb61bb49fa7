/*
 * Maps one BinaryDataSet row onto typed read-only properties, each read from the stored dataset
 * and row whenever its getter runs.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class PAGE_TEMPLATE
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public PAGE_TEMPLATE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        public int PageTemplateID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 1); }
        }
        /// <summary>
        /// HierStrucID is at ordinal 4, the same position as in PAGE. Columns 2 and 3 are skipped.
        /// </summary>
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 4); }
        }
        public long ContentDataID
        {
            get { return m_bds.GetInt64(m_row, 5); }
        }
        public long NameID
        {
            get { return m_bds.GetInt64(m_row, 6); }
        }
        /// <summary>
        /// Read through GetBoolean, the only getter in this class that returns neither an integer
        /// nor a string.
        /// </summary>
        public bool IsDefault
        {
            get { return m_bds.GetBoolean(m_row, 7); }
        }
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 8); }
        }
    }
}
