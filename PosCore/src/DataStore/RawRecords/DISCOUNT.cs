/*
 * Exposes one row of a BinaryDataSet as typed properties, plus the OptionBit positions used to
 * test its OptionBits string. Every property calls the set's getter with the stored row and a
 * fixed ordinal, so each read reflects the set's current contents. The ordinals are not
 * contiguous, and many columns have no property. Bit tests are not done here: callers pass
 * OptionBits and an OptionBit value to Bits.CheckBit themselves.
 */
using System;
using System.Text;
using Elmetor.Common;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Logging;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class DISCOUNT
    {
        /// <summary>
        /// Positions in the OptionBits string (1-based, as Bits.CheckBit takes them).
        /// </summary>
        public enum OptionBit
        {
            /// <summary>
            /// Each member is an explicit position, and positions 13, 17 to 20, 22 and 26 have no
            /// member. Adding a member must not shift the others, because that would move every
            /// following flag to a different position.
            /// </summary>
            Open = 1,
            Amt = 2,
            ItmDsc = 3,
            EmplMeal = 4,
            RefReqd = 5,
            ValdReqd = 6,
            Limit = 7,
            AssumeEntireAmt = 8,
            SimpleItemExcl = 9,
            TenderReqd = 10,
            SubtotalDiscountAffectAutoSvc = 11,
            RefDhcChksum = 12,
            NotWFilter = 14,
            ItmzrPrcntg = 15,
            Allocate = 16,
            /// <summary>
            /// The numbering jumps from 16 to 21 here.
            /// </summary>
            MaskPrintingForOt = 21,
            SimpleTransExcl = 23,
            IsFinal = 24,
            AllowComboSideDiscount = 25,
            UsePriceInMiGrpDtl = 27,
            UseWithReturnedItems = 28,
            MenuItemToUseCheckOpenTime = 29,
            SelectedChildMenuItemToIncludeParentMenuItem = 30,
            ItemDiscountAffectAutoSvc = 31,
            LimitDiscountToValueOfDiscountableItem = 32,
            AffectsCashMngmnt = 33,
            AddToCashPullAccumulator = 34,
            AllowHigherAwardTriggerAlsoAward = 35,
        }

        private BinaryDataSet m_bds;
        private int m_row;
        public int DscntID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        /// <summary>
        /// OptionBits is the string that OptionBit positions index. This property and
        /// PrintOptionBits return the raw strings undecoded.
        /// </summary>
        public string OptionBits { get { return m_bds.GetString(m_row, 4); } }
        public string PrintOptionBits { get { return m_bds.GetString(m_row, 5); } }
        public int Nlu { get { return m_bds.GetInt32(m_row, 6); } }
        /// <summary>
        /// Boolean and Int32 columns alternate: ordinals 7 and 9 are Booleans, and 8 and 10 are the
        /// menu level indexes.
        /// </summary>
        public Boolean TransDfltMain { get { return m_bds.GetBoolean(m_row, 7); } }
        public int MainMenuLvlIndex { get { return m_bds.GetInt32(m_row, 8); } }
        public Boolean TransDfltSub { get { return m_bds.GetBoolean(m_row, 9); } }
        public int SubMenuLvlIndex { get { return m_bds.GetInt32(m_row, 10); } }
        /// <summary>
        /// Percentage and Amount are separate decimal columns. This class does not pick between
        /// them.
        /// </summary>
        public decimal Percentage { get { return m_bds.GetDecimal(m_row, 11); } }
        public decimal Amount { get { return m_bds.GetDecimal(m_row, 12); } }
        public int PrivilegeGrp { get { return m_bds.GetInt32(m_row, 13); } }
        public int IconNumber { get { return m_bds.GetInt32(m_row, 14); } }
        /// <summary>
        /// EffectivityID reads ordinal 19, and columns 15 through 18 have no property.
        /// </summary>
        public long EffectivityID { get { return m_bds.GetInt64(m_row, 19); } }
        public int RvcGroupID { get { return m_bds.GetInt32(m_row, 20); } }
        /// <summary>
        /// ActivationType, Priority, RuleType, AwardType, MaxCountPerCheck and AwardingAlgorithm
        /// are read with GetInt16, so their columns must hold 16-bit values.
        /// </summary>
        public Int16 ActivationType { get { return m_bds.GetInt16(m_row, 21); } }
        public Int16 Priority { get { return m_bds.GetInt16(m_row, 22); } }
        public Int16 RuleType { get { return m_bds.GetInt16(m_row, 23); } }
        public int TriggerQuantity { get { return m_bds.GetInt32(m_row, 24); } }
        public decimal TriggerTotal { get { return m_bds.GetDecimal(m_row, 25); } }
        public Int16 AwardType { get { return m_bds.GetInt16(m_row, 26); } }
        public int AwardCount { get { return m_bds.GetInt32(m_row, 27); } }
        public int AwardMaxCount { get { return m_bds.GetInt32(m_row, 28); } }
        /// <summary>
        /// ItemExclusivityMask, TransactionExclusivityMask and RvcGroupMask come back as strings,
        /// and no mask is evaluated here.
        /// </summary>
        public string ItemExclusivityMask { get { return m_bds.GetString(m_row, 29); } }
		public string TransactionExclusivityMask { get { return m_bds.GetString(m_row, 30); } }
        public Boolean Imported { get { return m_bds.GetBoolean(m_row, 31); } }
        public Boolean Locked { get { return m_bds.GetBoolean(m_row, 32); } }
        public Boolean Enabled { get { return m_bds.GetBoolean(m_row, 33); } }
        /// <summary>
        /// The value is returned as the set's GetDateTime gives it, with no conversion in this
        /// class.
        /// </summary>
        public DateTime CreationDateTime { get { return m_bds.GetDateTime(m_row, 34); } }
        public string DiscountComment { get { return m_bds.GetString(m_row, 35); } }
        public int TriggerObjectNumber { get { return m_bds.GetInt32(m_row, 36); } }
        public int AwardObjectNumber { get { return m_bds.GetInt32(m_row, 37); } }
        public Int16 MaxCountPerCheck { get { return m_bds.GetInt16(m_row, 38); } }
        public int TaxClassObjNum { get { return m_bds.GetInt32(m_row, 39); } }
        public int SluIndex { get { return m_bds.GetInt32(m_row, 40); } }
        public int HhtSluIndex { get { return m_bds.GetInt32(m_row, 41); } }
        /// <summary>
        /// The four trigger menu-item group object numbers occupy consecutive ordinals 42 to 45,
        /// and the award group number follows at 46.
        /// </summary>
        public int TriggerMenuItemGroupObjNum { get { return m_bds.GetInt32(m_row, 42); } }
        public int TriggerMenuItemGroupObjNum2 { get { return m_bds.GetInt32(m_row, 43); } }
        public int TriggerMenuItemGroupObjNum3 { get { return m_bds.GetInt32(m_row, 44); } }
        public int TriggerMenuItemGroupObjNum4 { get { return m_bds.GetInt32(m_row, 45); } }
        public int AwardMenuItemGroupObjNum { get { return m_bds.GetInt32(m_row, 46); } }
        public Int16 AwardingAlgorithm { get { return m_bds.GetInt16(m_row, 47); } }
        public string RvcGroupMask { get { return m_bds.GetString(m_row, 48); } }
        public int AwardAllocation { get { return m_bds.GetInt32(m_row, 49); } }
        public int ChangeSetObjNum { get { return m_bds.GetInt32(m_row, 50); } }
        /// <summary>
        /// RptGrpObjNum reads ordinal 52, and column 51 has no property.
        /// </summary>
        public int RptGrpObjNum { get { return m_bds.GetInt32(m_row, 52); } }   
        public int TrggrCndmntMenuItmGrpObjNum { get { return m_bds.GetInt32(m_row, 53); } }   
        public decimal MinAmount { get { return m_bds.GetDecimal(m_row, 54); } }   

        /// <summary>
        /// The constructor only stores the set and the row. A bad row index shows up on the first
        /// property read, not here.
        /// </summary>
        public DISCOUNT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
