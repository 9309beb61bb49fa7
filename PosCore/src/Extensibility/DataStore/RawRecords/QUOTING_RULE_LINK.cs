/*
 * Exposes four contiguous columns of one BinaryDataSet row as read-only typed properties, each
 * read from the dataset on every access.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class QUOTING_RULE_LINK
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public QUOTING_RULE_LINK(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        public long QuotingRuleLinkID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public long QuotingRuleID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }
        /// <summary>
        /// A 32-bit int, the same type as ORDER_TYPE_PARAMETER.OrderMethodObjNum.
        /// </summary>
        public int OrderMethodObjNum
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
    }
}
