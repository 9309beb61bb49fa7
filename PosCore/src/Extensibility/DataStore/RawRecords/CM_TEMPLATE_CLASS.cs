/*
 * Wraps one row of a BinaryDataSet as a read-only template class record, reading columns 0 to 12
 * on demand.
 */
using System;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    class CM_TEMPLATE_CLASS
    {
        private BinaryDataSet m_bds = null;
        private int m_row = 0;

        public System.Int64 CmTemplateClassID { get { return m_bds.GetInt64(m_row, 0); }}
        public System.Int64 HierStrucID { get { return m_bds.GetInt64(m_row, 1); }}
        public System.Int32 ObjectNumber { get { return m_bds.GetInt32(m_row, 2); }}
        public System.Int64 CmReceptacleTemplateID { get { return m_bds.GetInt64(m_row, 3); }}
        public System.Int32 CmItemObjNum { get { return m_bds.GetInt32(m_row, 4); }}
        /// <summary>
        /// Read from this row's own column 5, separately from any StartAmount on the template
        /// identified by column 3; nothing here merges the two.
        /// </summary>
        public System.Decimal StartAmount { get { return m_bds.GetDecimal(m_row, 5); }}
        public System.Int32 StartAmtSourceReceptacleObjNum { get { return m_bds.GetInt32(m_row, 6); }}
        public System.String OptionBits { get { return m_bds.GetString(m_row, 7); }}
        public System.Int32 CmCashPullThresholdObjNum { get { return m_bds.GetInt32(m_row, 8); }}
        public System.Int32 DesignatedCashPullReceptObjNum { get { return m_bds.GetInt32(m_row, 9); }}
        /// <summary>
        /// Minimum and Maximum at columns 10 and 11 come after the ObjNum references at 8 and 9,
        /// and are returned as stored with no range check.
        /// </summary>
        public System.Decimal Minimum { get { return m_bds.GetDecimal(m_row, 10); }}
        public System.Decimal Maximum { get { return m_bds.GetDecimal(m_row, 11); }}
        public System.Int32 CashDepositRoutingObjNum { get { return m_bds.GetInt32(m_row, 12); }}

        public CM_TEMPLATE_CLASS(BinaryDataSet bds, int row)
        {
            m_bds = bds; m_row = row;
        }
    }
}
