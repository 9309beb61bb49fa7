/*
 * Reads one CM_PARAMETER row of a BinaryDataSet through ten typed properties at positions 0 to 9,
 * querying the data set each time a property is read. There is no nested Column class here, so
 * TableName is the only name constant.
 */
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class CM_PARAMETER
    {
        public const string TableName = "CM_PARAMETER";

        public long CMParameterID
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
        public int ChangeOrderReportsCount
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
        /// <summary>
        /// OptionBits is the only string column. The rest are integer reads: 64-bit for positions 0
        /// and 1, 32-bit for the others.
        /// </summary>
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 4); }
        }
        public int ReceptacleBalancingItemObjNum
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }
        public int CashPullWarningFrequencyID
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }
        public int PaidInPaidOutChitCount
        {
            get { return m_bds.GetInt32(m_row, 7); }
        }
        /// <summary>
        /// CountingMethod is returned as a plain int. No mapping to named values happens here.
        /// </summary>
        public int CountingMethod
        {
            get { return m_bds.GetInt32(m_row, 8); }
        }
        public int ServerBankingTemplateObjNum
        {
            get { return m_bds.GetInt32(m_row, 9); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        public CM_PARAMETER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
