/*
 * Maps one BinaryDataSet row to typed tax settings, with a percentage column and an amount column,
 * both decimal. Each column is read by ordinal on every access.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class TAX
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int TaxID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public short TaxIndex { get { return m_bds.GetInt16(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        /// <summary>
        /// A short code, returned without any mapping to named values.
        /// </summary>
        public short TaxType { get { return m_bds.GetInt16(m_row, 4); } }
        public decimal Percentage { get { return m_bds.GetDecimal(m_row, 5); } }
        public decimal Amount { get { return m_bds.GetDecimal(m_row, 6); } }
        /// <summary>
        /// Ordinal 10, because ordinals 7 through 9 have no property.
        /// </summary>
        public int ChangeSetObjNum { get { return m_bds.GetInt32(m_row, 10); } }
        public int ReportGroup { get { return m_bds.GetInt32(m_row, 11); } }
        /// <summary>
        /// Returned as raw text, which this class does not split or parse.
        /// </summary>
        public string TaxCodes { get { return m_bds.GetString(m_row, 12); } }
        public TAX(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
