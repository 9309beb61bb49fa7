/*
 * Reads one BinaryDataSet row as a set of typed properties. Apart from the first two key columns,
 * every property is a 32-bit int read with GetInt32. Each value is fetched at access time from the
 * row fixed in the constructor.
 */
using System;
using System.Data;
using Elmetor.PosCore.Extensibility;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class CHARGE_TENDER_PARAMETER
    {
        /// <summary>
        /// The ordinals skip 2 and 3: CashTenderObjNum is the third member but reads column 4.
        /// Every later entry is therefore two higher than its position in the list, which matters
        /// when adding or reordering members.
        /// </summary>
        private enum Columns
        {
            ChgTendParamID = 0,
            HierStrucID = 1,
            CashTenderObjNum = 4,
            BankTenderObjNum = 5,
            CashDeclareTenderObjNum = 6,
            AutoSvcObjNum = 7,
            CoverChgObjNum = 8,
            ReprintTenderObjNum = 9,
            SuspendOrderTenderObjNum = 10,
            CreditCardTenderObjNum = 11,
            KdsGuestCheckTenderObjNum = 12
        }

        private BinaryDataSet m_bds;
        private int m_row;
        /// <summary>
        /// ChgTendParamID is read as a 32-bit int and HierStrucID as Int64, the same pairing as in
        /// other parameter records such as CHECK_NUMBER_PARAMETER.
        /// </summary>
        public int ChgTendParamID { get { return m_bds.GetInt32(m_row, (int)Columns.ChgTendParamID); } }
        public Int64 HierStrucID { get { return m_bds.GetInt64(m_row, (int)Columns.HierStrucID); } }
        /// <summary>
        /// Each ObjNum property returns the raw stored int. Nothing here checks that it refers to
        /// an existing record.
        /// </summary>
        public int CashTenderObjNum { get { return m_bds.GetInt32(m_row, (int)Columns.CashTenderObjNum); } }
        public int BankTenderObjNum { get { return m_bds.GetInt32(m_row, (int)Columns.BankTenderObjNum); } }
        public int CashDeclareTenderObjNum { get { return m_bds.GetInt32(m_row, (int)Columns.CashDeclareTenderObjNum); } }
        public int AutoSvcObjNum { get { return m_bds.GetInt32(m_row, (int)Columns.AutoSvcObjNum); } }
        public int CoverChgObjNum { get { return m_bds.GetInt32(m_row, (int)Columns.CoverChgObjNum); } }
        public int ReprintTenderObjNum { get { return m_bds.GetInt32(m_row, (int)Columns.ReprintTenderObjNum); } }
        public int SuspendOrderTenderObjNum { get { return m_bds.GetInt32(m_row, (int)Columns.SuspendOrderTenderObjNum); } }
        public int CreditCardTenderObjNum { get { return m_bds.GetInt32(m_row, (int)Columns.CreditCardTenderObjNum); } }
        /// <summary>
        /// KdsGuestCheckTenderObjNum reads column 12, the highest ordinal in this enum.
        /// </summary>
        public int KdsGuestCheckTenderObjNum { get { return m_bds.GetInt32(m_row, (int)Columns.KdsGuestCheckTenderObjNum); } }

        public CHARGE_TENDER_PARAMETER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
