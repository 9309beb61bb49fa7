/*
 * Wraps one row of a BinaryDataSet as a read-only receptacle template record. The constructor
 * stores the set and row, and each getter reads its fixed column on every call, so values always
 * reflect the set's current contents.
 */
using System;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    class CM_RECEPTACLE_TEMPLATE
    {
        private BinaryDataSet m_bds = null;
        private int m_row = 0;

        public System.Int64 CmReceptacleTemplateID { get { return m_bds.GetInt64(m_row, 0); }}
        public System.Int64 HierStrucID { get { return m_bds.GetInt64(m_row, 1); }}
        public System.Int32 ObjectNumber { get { return m_bds.GetInt32(m_row, 2); }}
        public System.Int64 NameID { get { return m_bds.GetInt64(m_row, 3); }}
        public System.Int64 DescriptionID { get { return m_bds.GetInt64(m_row, 4); }}
        public System.Byte TemplateType { get { return m_bds.GetByte(m_row, 5); }}
        public System.Decimal StartAmount { get { return m_bds.GetDecimal(m_row, 6); }}
        public System.String OptionBits { get { return m_bds.GetString(m_row, 7); }}
        /// <summary>
        /// Minimum and Maximum are independent decimal columns 8 and 9; nothing here compares them
        /// with each other or with StartAmount.
        /// </summary>
        public System.Decimal Minimum { get { return m_bds.GetDecimal(m_row, 8); }}
        public System.Decimal Maximum { get { return m_bds.GetDecimal(m_row, 9); }}
        /// <summary>
        /// The Int32 *ObjNum columns are returned as numbers only; resolving them to other records
        /// is left to the caller.
        /// </summary>
        public System.Int32 CmCountSheetObjNum { get { return m_bds.GetInt32(m_row, 10); }}
        public System.Int32 CmParLevelObjNum { get { return m_bds.GetInt32(m_row, 11); }}
        public System.Int32 CmCashPullThresholdObjNum { get { return m_bds.GetInt32(m_row, 12); }}
        public System.Int32 StartAmtSourceReceptacleObjNum { get { return m_bds.GetInt32(m_row, 14); }}
        public System.Int32 DesignatedCashPullReceptObjNum { get { return m_bds.GetInt32(m_row, 15); }}
        public System.Int32 CashCountThresholdObjNum { get { return m_bds.GetInt32(m_row, 16); }}
        public System.Int32 CashDepositRoutingObjNum { get { return m_bds.GetInt32(m_row, 17); }}

        public CM_RECEPTACLE_TEMPLATE(BinaryDataSet bds, int row)
        {
            m_bds = bds; m_row = row;
        }
    }
}
