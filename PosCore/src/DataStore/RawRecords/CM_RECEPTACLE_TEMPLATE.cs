/*
 * Exposes one CM_RECEPTACLE_TEMPLATE row of a BinaryDataSet as seventeen read-only properties.
 * Each property is tied to a fixed column position and read from the data set at every access. The
 * amounts StartAmount, Minimum and Maximum are decimals, TemplateType is a byte, and the ObjNum
 * fields are 32-bit integers.
 */
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class CM_RECEPTACLE_TEMPLATE
    {
        public const string TableName = "CM_RECEPTACLE_TEMPLATE";

        internal static class Column
        {
            public const string CmReceptacleTemplateID = "CmReceptacleTemplateID";
        }

        public long CmReceptacleTemplateID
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
        public long DescriptionID
        {
            get { return m_bds.GetInt64(m_row, 4); }
        }
        public byte TemplateType
        {
            get { return m_bds.GetByte(m_row, 5); }
        }
        /// <summary>
        /// StartAmount sits at position 6 here but at position 8 in CM_RECEPTACLE, so the two
        /// tables do not share column indices.
        /// </summary>
        public decimal StartAmount
        {
            get { return m_bds.GetDecimal(m_row, 6); }
        }
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 7); }
        }
        /// <summary>
        /// Minimum and Maximum are read independently. Nothing here checks that Minimum does not
        /// exceed Maximum.
        /// </summary>
        public decimal Minimum
        {
            get { return m_bds.GetDecimal(m_row, 8); }
        }
        public decimal Maximum
        {
            get { return m_bds.GetDecimal(m_row, 9); }
        }
        public int CmCountSheetObjNum
        {
            get { return m_bds.GetInt32(m_row, 10); }
        }
        public int CmParLevelObjNum
        {
            get { return m_bds.GetInt32(m_row, 11); }
        }
        public int CmCashPullThresholdObjNum
        {
            get { return m_bds.GetInt32(m_row, 12); }
        }
        /// <summary>
        /// Position 13 has no property, so the indices jump from 12 to 14. A property added for
        /// that column would read index 13, while the getters below keep reading 14 to 17.
        /// </summary>
        public int StartAmtSourceReceptacleObjNum
        {
            get { return m_bds.GetInt32(m_row, 14); }
        }
        public int DesignatedCashPullReceptObjNum
        {
            get { return m_bds.GetInt32(m_row, 15); }
        }
        public int CashCountThresholdObjNum
        {
            get { return m_bds.GetInt32(m_row, 16); }
        }
        public int CashDepositRoutingObjNum
        {
            get { return m_bds.GetInt32(m_row, 17); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        public CM_RECEPTACLE_TEMPLATE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
