/*
 * Presents one row of a BinaryDataSet as read-only typed properties over columns 0 through 56,
 * with no gaps in the ordinals. Each getter calls the set's accessor for its type (Int16, Int32,
 * Int64, Byte, Boolean, Decimal, String or DateTime) with the stored row and a fixed column, so
 * changing a property's type means changing the accessor it calls. Nothing is cached or validated;
 * a record reflects the set's current contents on each read.
 */
using System;
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class MENU_ITEM_DETAIL
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public Int64 CheckDetailID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }

        public Int64 MenuItemDefID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public Int64 MenuItemPriceID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }

        public Int64 EmployeeID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }

        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 4); }
        }

        /// <summary>
        /// NluIndex and the other index fields around it are read as Int16 through GetInt16, unlike
        /// SluIndex at column 16, which is read as Int32.
        /// </summary>
        public Int16 NluIndex
        {
            get { return m_bds.GetInt16(m_row, 5); }
        }

        public Int64 NluNumber
        {
            get { return m_bds.GetInt64(m_row, 6); }
        }

        public string PrintOptionBits
        {
            get { return m_bds.GetString(m_row, 7); }
        }

        public Int16 MainMenuLvlIndex
        {
            get { return m_bds.GetInt16(m_row, 8); }
        }

        public Int16 SubMenuLvlIndex
        {
            get { return m_bds.GetInt16(m_row, 9); }
        }

        public Int32 DscntItmzrID
        {
            get { return m_bds.GetInt32(m_row, 10); }
        }

        public Int32 SvcChgItmzrID
        {
            get { return m_bds.GetInt32(m_row, 11); }
        }

        public Int16 SlsItmzrIndex
        {
            get { return m_bds.GetInt16(m_row, 12); }
        }

        public Int16 PrintGroup
        {
            get { return m_bds.GetInt16(m_row, 13); }
        }

        public Int32 PrivilegeLevel
        {
            get { return m_bds.GetInt32(m_row, 14); }
        }

        public Int32 RecipeNameID
        {
            get { return m_bds.GetInt32(m_row, 15); }
        }

        public Int32 SluIndex
        {
            get { return m_bds.GetInt32(m_row, 16); }
        }

        public Int32 VoidReasonID
        {
            get { return m_bds.GetInt32(m_row, 17); }
        }

        /// <summary>
        /// The decimal columns 18, 19 and 20 come back through GetDecimal with no rounding or
        /// scaling applied in this class.
        /// </summary>
        public decimal PrepCost
        {
            get { return m_bds.GetDecimal(m_row, 18); }
        }

        public decimal Surcharge
        {
            get { return m_bds.GetDecimal(m_row, 19); }
        }


        public decimal Weight
        {
            get { return m_bds.GetDecimal(m_row, 20); }
        }

        public int PrepTime
        {
            get { return m_bds.GetInt32(m_row, 21); }
        }

        /// <summary>
        /// IsDefault is the only Boolean in this row, read from column 22.
        /// </summary>
        public bool IsDefault
        {
            get { return m_bds.GetBoolean(m_row, 22); }
        }

        public decimal RelativeCount
        {
            get { return m_bds.GetDecimal(m_row, 23); }
        }

        public int DefaultCount
        {
            get { return m_bds.GetInt32(m_row, 24); }
        }

        /// <summary>
        /// TaxRates is returned as the raw string in column 25; no parsing happens here.
        /// </summary>
        public string TaxRates
        {
            get { return m_bds.GetString(m_row, 25); }
        }

        /// <summary>
        /// Columns 26 to 41 hold eight pairs read as single bytes: for pair n, CustomLevelObjNum n
        /// sits at column 24 + 2n and CustomLevel n at 25 + 2n, so pair 3 uses columns 30 and 31
        /// and pair 8 uses 40 and 41.
        /// </summary>
        public byte CustomLevelObjNum1
        {
            get { return m_bds.GetByte(m_row, 26); }
        }

        public byte CustomLevel1
        {
            get { return m_bds.GetByte(m_row, 27); }
        }

        public byte CustomLevelObjNum2
        {
            get { return m_bds.GetByte(m_row, 28); }
        }

        public byte CustomLevel2
        {
            get { return m_bds.GetByte(m_row, 29); }
        }

        public byte CustomLevelObjNum3
        {
            get { return m_bds.GetByte(m_row, 30); }
        }

        public byte CustomLevel3
        {
            get { return m_bds.GetByte(m_row, 31); }
        }

        public byte CustomLevelObjNum4
        {
            get { return m_bds.GetByte(m_row, 32); }
        }

        public byte CustomLevel4
        {
            get { return m_bds.GetByte(m_row, 33); }
        }

        public byte CustomLevelObjNum5
        {
            get { return m_bds.GetByte(m_row, 34); }
        }

        public byte CustomLevel5
        {
            get { return m_bds.GetByte(m_row, 35); }
        }

        public byte CustomLevelObjNum6
        {
            get { return m_bds.GetByte(m_row, 36); }
        }

        public byte CustomLevel6
        {
            get { return m_bds.GetByte(m_row, 37); }
        }

        public byte CustomLevelObjNum7
        {
            get { return m_bds.GetByte(m_row, 38); }
        }

        public byte CustomLevel7
        {
            get { return m_bds.GetByte(m_row, 39); }
        }

        public byte CustomLevelObjNum8
        {
            get { return m_bds.GetByte(m_row, 40); }
        }

        public byte CustomLevel8
        {
            get { return m_bds.GetByte(m_row, 41); }
        }

        /// <summary>
        /// Column 42 follows the eighth pair and is also read as a raw byte rather than through
        /// GetBoolean.
        /// </summary>
        public byte HasMoreCustomeLevels
        {
            get { return m_bds.GetByte(m_row, 42); }
        }

        /// <summary>
        /// MenuItemDtlID sits at column 43, separate from CheckDetailID at column 0.
        /// </summary>
        public Int64 MenuItemDtlID
        {
            get { return m_bds.GetInt64(m_row, 43); }
        }

        /// <summary>
        /// Columns 44 to 49 hold values of mixed widths: the two object numbers and ComboSideID are
        /// Int32, while ComboNum, ComboSideNum and ComboMealSize are Int16.
        /// </summary>
        public Int32 ComboGroupObjNum
        {
            get { return m_bds.GetInt32(m_row, 44); }
        }

        public Int16 ComboNum
        {
            get { return m_bds.GetInt16(m_row, 45); }
        }

        public Int16 ComboSideNum
        {
            get { return m_bds.GetInt16(m_row, 46); }
        }

        public Int16 ComboMealSize
        {
            get { return m_bds.GetInt16(m_row, 47); }
        }

        public Int32 ComboSideID
        {
            get { return m_bds.GetInt32(m_row, 48); }
        }

        public Int32 ComboGroupSideObjNum
        {
            get { return m_bds.GetInt32(m_row, 49); }
        }

        public Int16 CondimentPrefixType
        {
            get { return m_bds.GetInt16(m_row, 50); }
        }

        public Int32 OrderTypeId
        {
            get { return m_bds.GetInt32(m_row, 51); }
        }

        public decimal TareWeight
        {
            get { return m_bds.GetDecimal(m_row, 52); }
        }

        /// <summary>
        /// RefillDetailID and DefSequenceNum, columns 53 and 54, are Int32 even though the ID at
        /// column 0 is Int64.
        /// </summary>
        public Int32 RefillDetailID
        {
            get { return m_bds.GetInt32(m_row, 53); }
        }

        public Int32 DefSequenceNum
        {
            get { return m_bds.GetInt32(m_row, 54); }
        }

        /// <summary>
        /// The last two columns, 55 and 56, are returned as DateTime exactly as GetDateTime yields
        /// them; the record adds no handling of its own.
        /// </summary>
        public DateTime AutoFireTime
        {
            get { return m_bds.GetDateTime(m_row, 55); }
        }

        public DateTime OrderDeviceSentTime
        {
            get { return m_bds.GetDateTime(m_row, 56); }
        }

        /// <summary>
        /// Both arguments are stored unchecked; a null set surfaces as a NullReferenceException on
        /// the first property read, not here.
        /// </summary>
        public MENU_ITEM_DETAIL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
