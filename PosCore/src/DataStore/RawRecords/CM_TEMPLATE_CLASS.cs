/*
 * Gives typed read access to one CM_TEMPLATE_CLASS row of a BinaryDataSet, with thirteen
 * properties on contiguous positions 0 to 12. Each getter queries the data set at call time, and
 * the instance holds only the data set and the row index. Several fields share names with
 * CM_RECEPTACLE_TEMPLATE but sit at different positions.
 */
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class CM_TEMPLATE_CLASS
    {
        public const string TableName = "CM_TEMPLATE_CLASS";

        /// <summary>
        /// Lists the key CmTemplateClassID and also CmReceptacleTemplateID. That column is read at
        /// position 3 as a 64-bit value, the same type as CM_RECEPTACLE_TEMPLATE's key.
        /// </summary>
        internal static class Column
        {
            public const string CmReceptacleTemplateID = "CmReceptacleTemplateID";
            public const string CmTemplateClassID = "CmTemplateClassID";
        }

        public long CmTemplateClassID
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
        public long CmReceptacleTemplateID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }
        public int CmItemObjNum
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }
        public decimal StartAmount
        {
            get { return m_bds.GetDecimal(m_row, 5); }
        }
        public int StartAmtSourceReceptacleObjNum
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 7); }
        }
        public int CmCashPullThresholdObjNum
        {
            get { return m_bds.GetInt32(m_row, 8); }
        }
        public int DesignatedCashPullReceptObjNum
        {
            get { return m_bds.GetInt32(m_row, 9); }
        }
        /// <summary>
        /// Minimum at position 10 and Maximum at 11 are read as separate decimals, with no ordering
        /// check.
        /// </summary>
        public decimal Minimum
        {
            get { return m_bds.GetDecimal(m_row, 10); }
        }
        public decimal Maximum
        {
            get { return m_bds.GetDecimal(m_row, 11); }
        }
        public int CashDepositRoutingObjNum
        {
            get { return m_bds.GetInt32(m_row, 12); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        public CM_TEMPLATE_CLASS(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
