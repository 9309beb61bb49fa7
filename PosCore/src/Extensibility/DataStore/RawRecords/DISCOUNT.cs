/*
 * Gives typed, read-only access to one row of a BinaryDataSet by mapping column indices 0 to 54
 * onto named properties. The object holds only the data set and a row number. Each getter calls
 * the matching typed accessor with that row and a hard-coded column, so nothing is cached and
 * repeated reads go back to the data set. Columns 15 to 18 and 51 are skipped, so property order
 * and column order must be kept in step by hand when columns change.
 */
using System;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class DISCOUNT
    {
        /// <summary>
        /// Shared data set that every property reads from; the record only keeps a reference to it.
        /// </summary>
        private BinaryDataSet m_bds;
        /// <summary>
        /// Row index passed as the first argument to every getter, fixed at construction.
        /// </summary>
        private int m_row;

        public int DscntID
        {
            get { return m_bds.GetInt32(m_row, 0); }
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
        /// OptionBits and PrintOptionBits come back as the stored strings; decoding individual
        /// options is left to callers.
        /// </summary>
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 4); }
        }

        public string PrintOptionBits
        {
            get { return m_bds.GetString(m_row, 5); }
        }

        public int Nlu
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }

        /// <summary>
        /// Each Boolean flag sits in the column just before its matching index: TransDfltMain at 7
        /// before MainMenuLvlIndex at 8, and TransDfltSub at 9 before SubMenuLvlIndex at 10.
        /// </summary>
        public bool TransDfltMain
        {
            get { return m_bds.GetBoolean(m_row, 7); }
        }

        public int MainMenuLvlIndex
        {
            get { return m_bds.GetInt32(m_row, 8); }
        }

        public bool TransDfltSub
        {
            get { return m_bds.GetBoolean(m_row, 9); }
        }

        public int SubMenuLvlIndex
        {
            get { return m_bds.GetInt32(m_row, 10); }
        }

        /// <summary>
        /// Percentage and Amount are separate decimal columns, 11 and 12. This record does not
        /// choose between them or combine them.
        /// </summary>
        public decimal Percentage
        {
            get { return m_bds.GetDecimal(m_row, 11); }
        }

        public decimal Amount
        {
            get { return m_bds.GetDecimal(m_row, 12); }
        }

        public int PrivilegeGrp
        {
            get { return m_bds.GetInt32(m_row, 13); }
        }

        public int IconNumber
        {
            get { return m_bds.GetInt32(m_row, 14); }
        }

        /// <summary>
        /// Columns 15 through 18 are not exposed, so after IconNumber at column 14 the next read is
        /// EffectivityID at column 19.
        /// </summary>
        public long EffectivityID
        {
            get { return m_bds.GetInt64(m_row, 19); }
        }

        public int RvcGroupID
        {
            get { return m_bds.GetInt32(m_row, 20); }
        }

        /// <summary>
        /// ActivationType, Priority and RuleType are returned as raw short values, with no enum
        /// mapping applied here.
        /// </summary>
        public short ActivationType
        {
            get { return m_bds.GetInt16(m_row, 21); }
        }

        public short Priority
        {
            get { return m_bds.GetInt16(m_row, 22); }
        }

        public short RuleType
        {
            get { return m_bds.GetInt16(m_row, 23); }
        }

        public int TriggerQuantity
        {
            get { return m_bds.GetInt32(m_row, 24); }
        }

        public decimal TriggerTotal
        {
            get { return m_bds.GetDecimal(m_row, 25); }
        }

        public short AwardType
        {
            get { return m_bds.GetInt16(m_row, 26); }
        }

        public int AwardCount
        {
            get { return m_bds.GetInt32(m_row, 27); }
        }

        public int AwardMaxCount
        {
            get { return m_bds.GetInt32(m_row, 28); }
        }

        public string ItemExclusivityMask
        {
            get { return m_bds.GetString(m_row, 29); }
        }

        public string TransactionExclusivityMask
        {
            get { return m_bds.GetString(m_row, 30); }
        }

        public bool Imported
        {
            get { return m_bds.GetBoolean(m_row, 31); }
        }

        public bool Locked
        {
            get { return m_bds.GetBoolean(m_row, 32); }
        }

        public bool Enabled
        {
            get { return m_bds.GetBoolean(m_row, 33); }
        }

        public DateTime CreationDateTime
        {
            get { return m_bds.GetDateTime(m_row, 34); }
        }

        public string DiscountComment
        {
            get { return m_bds.GetString(m_row, 35); }
        }

        public int TriggerObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 36); }
        }

        public int AwardObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 37); }
        }

        public short MaxCountPerCheck
        {
            get { return m_bds.GetInt16(m_row, 38); }
        }

        public int TaxClassObjNum
        {
            get { return m_bds.GetInt32(m_row, 39); }
        }

        public int SluIndex
        {
            get { return m_bds.GetInt32(m_row, 40); }
        }

        public int HhtSluIndex
        {
            get { return m_bds.GetInt32(m_row, 41); }
        }

        /// <summary>
        /// The four trigger group object numbers occupy consecutive columns 42 to 45, and
        /// AwardMenuItemGroupObjNum follows at column 46.
        /// </summary>
        public int TriggerMenuItemGroupObjNum
        {
            get { return m_bds.GetInt32(m_row, 42); }
        }

        public int TriggerMenuItemGroupObjNum2
        {
            get { return m_bds.GetInt32(m_row, 43); }
        }

        public int TriggerMenuItemGroupObjNum3
        {
            get { return m_bds.GetInt32(m_row, 44); }
        }

        public int TriggerMenuItemGroupObjNum4
        {
            get { return m_bds.GetInt32(m_row, 45); }
        }

        public int AwardMenuItemGroupObjNum
        {
            get { return m_bds.GetInt32(m_row, 46); }
        }

        public short AwardingAlgorithm
        {
            get { return m_bds.GetInt16(m_row, 47); }
        }

        public string RvcGroupMask
        {
            get { return m_bds.GetString(m_row, 48); }
        }

        public int AwardAllocation
        {
            get { return m_bds.GetInt32(m_row, 49); }
        }

        public int ChangeSetObjNum
        {
            get { return m_bds.GetInt32(m_row, 50); }
        }

        /// <summary>
        /// Column 51 is skipped between ChangeSetObjNum at column 50 and RptGrpObjNum at column 52.
        /// </summary>
        public int RptGrpObjNum
        {
            get { return m_bds.GetInt32(m_row, 52); }
        }

        public int TrggrCndmntMenuItmGrpObjNum
        {
            get { return m_bds.GetInt32(m_row, 53); }
        }

        public decimal MinAmount
        {
            get { return m_bds.GetDecimal(m_row, 54); }
        }

        /// <summary>
        /// Stores both arguments without validation. A null data set would throw
        /// NullReferenceException on the first property read, not here.
        /// </summary>
        public DISCOUNT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
