/*
 * Presents one row of a BinaryDataSet as read-only properties over columns 0 to 7, fetching each
 * value from the data set on access.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class DTO_QUOTING_RULE
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long QuotingRuleID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }

        public long NameID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }

        /// <summary>
        /// PeriodID is an int while QuotingRuleID is a long, so the two use different getters.
        /// </summary>
        public int PeriodID
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }

        public int ChangeSetObjNum
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }

        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 6); }
        }

        /// <summary>
        /// QuoteTime is returned as a raw int, with no unit conversion applied here.
        /// </summary>
        public int QuoteTime
        {
            get { return m_bds.GetInt32(m_row, 7); }
        }


        public DTO_QUOTING_RULE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
