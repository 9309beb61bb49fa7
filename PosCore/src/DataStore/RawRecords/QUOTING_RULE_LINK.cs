/*
 * Typed read-only view of one BinaryDataSet row with four contiguous columns, each read from the
 * set with the stored row whenever accessed.
 */
using System;
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class QUOTING_RULE_LINK
    {
        private readonly BinaryDataSet m_bds;
        private readonly Int32 m_row;

        public Int64 QuotingRuleLinkID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        /// <summary>
        /// QuotingRuleID is Int64 while OrderMethodObjNum is an Int32 object number. Each getter
        /// uses the accessor for its own column type.
        /// </summary>
        public Int64 QuotingRuleID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }

        public Int32 OrderMethodObjNum
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }

        public QUOTING_RULE_LINK(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
