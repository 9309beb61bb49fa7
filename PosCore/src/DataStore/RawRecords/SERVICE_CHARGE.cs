/*
 * Maps one BinaryDataSet row to typed service charge settings, fetching each column by a fixed
 * ordinal whenever a property is read. The nested OptionBit enum names positions inside the
 * OptionBits string, so flags can be tested by name instead of by raw number. Ordinals 17 to 19
 * and 25 have no property, so after IconNumber the column numbers no longer follow property order.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class SERVICE_CHARGE
    {
        /// <summary>
        /// Positions in the OptionBits string (1-based, as Bits.CheckBit takes them).
        /// </summary>
        public enum OptionBit
        {
            /// <summary>
            /// Positions start at 1, so Open is the first character of OptionBits. AllowProrate, at
            /// 30, is string index 29.
            /// </summary>
            Open = 1,
            Amt = 2,
            ChgTip = 3,
            AddToTipSvc = 4,
            RefReqd = 5,
            ValdReqd = 6,
            CrdtCardPosting = 7,
            TaiwanPaidOut = 8,
            ResetItmzr = 9,
            PostToCovers = 10,
            NoAddGrossRcpt = 11,
            ItemShareable = 12,
            CashTips = 13,
            StoredValue = 14,
            MaskAcctNum = 15,
            EncryptRef = 16,
            UseFloor = 17,
            GiftCert = 18,
            Truncate = 19,
            CanadianDebit = 20,
            PosttoTill = 21,
            NonRevenueAddToChecksBegunPaidCount = 22,
            RentalDeposit = 23,
            /// <summary>
            /// Positions 24 and 25 have no name, so the numbering jumps from RentalDeposit at 23 to
            /// BanquetTip at 26.
            /// </summary>
            BanquetTip = 26,
            BanquetFee = 27,
            AffectsCashMngmnt = 28,
            /// <summary>
            /// Position 29 also has no name, and AllowProrate is the highest position listed.
            /// </summary>
            AllowProrate = 30,
        }

        private BinaryDataSet m_bds;
        private int m_row;
        public int SvcChgID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        /// <summary>
        /// This is the string that the OptionBit positions index into. PrintOptionBits has no
        /// matching enum in this class.
        /// </summary>
        public string OptionBits { get { return m_bds.GetString(m_row, 4); } }
        public string PrintOptionBits { get { return m_bds.GetString(m_row, 5); } }
        public int Nlu { get { return m_bds.GetInt32(m_row, 6); } }
        public bool TransDfltMain { get { return m_bds.GetBoolean(m_row, 7); } }
        public int MainMenuLvlIndex { get { return m_bds.GetInt32(m_row, 8); } }
        public bool TransDfltSub { get { return m_bds.GetBoolean(m_row, 9); } }
        public int SubMenuLvlIndex { get { return m_bds.GetInt32(m_row, 10); } }
        public decimal Percentage { get { return m_bds.GetDecimal(m_row, 11); } }
        public decimal Amount { get { return m_bds.GetDecimal(m_row, 12); } }
        public int TipsPaidTendMedNumber { get { return m_bds.GetInt32(m_row, 13); } }
        public decimal PercentTipsPaid { get { return m_bds.GetDecimal(m_row, 14); } }
        public int PrivilegeGrp { get { return m_bds.GetInt32(m_row, 15); } }
        public int IconNumber { get { return m_bds.GetInt32(m_row, 16); } }
        /// <summary>
        /// Read from ordinal 20, which skips 17 through 19.
        /// </summary>
        public decimal Halo { get { return m_bds.GetDecimal(m_row, 20); } }
        public int TaxClassObjNum { get { return m_bds.GetInt32(m_row, 21); } }
        public int SluIndex { get { return m_bds.GetInt32(m_row, 22); } }
        public int HhtSluIndex { get { return m_bds.GetInt32(m_row, 23); } }
        public int ChangeSetObjNum { get { return m_bds.GetInt32(m_row, 24); } }
        /// <summary>
        /// Ordinal 26, because 25 is not exposed.
        /// </summary>
        public long EffectivityID { get { return m_bds.GetInt64(m_row, 26); } }
        public int RptGrpObjNum { get { return m_bds.GetInt32(m_row, 27); } }
        /// <summary>
        /// Stores the set and the row without reading them, so any error from a bad row appears on
        /// the first property access.
        /// </summary>
        public SERVICE_CHARGE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
