/*
 * Gives typed, named access to rows of menu item, menu level, multimedia, number lookup, operator
 * and related tables held in a BinaryDataSet. Each class is a lightweight row view. Its
 * constructor stores a dataset reference and a row index. Each property then reads one column of
 * that row by a fixed ordinal, on every access, and the class stores no column values itself. A
 * caller picks a row, builds the matching class and reads properties in any order. Ordinals are
 * positional and not always contiguous, so each property's number must match its table's column
 * layout, not the order in which properties are declared.
 */
using System;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    /// <summary>
    /// Row view over one menu item class row. Each getter calls the dataset with m_row and a column
    /// ordinal at the moment it is read. Two reads of the same property can therefore differ if the
    /// dataset's content changes between them.
    /// </summary>
    class MENU_ITEM_CLASS
    {
        /// <summary>
        /// The source of every read. It is set once in the constructor and never reassigned, so a
        /// null here only surfaces as a NullReferenceException when a property is first read.
        /// </summary>
        BinaryDataSet m_bds;
        /// <summary>
        /// Row position passed to every getter. The class never compares it with the dataset's row
        /// count, so an out-of-range value is left to the dataset's own Get methods.
        /// </summary>
        int m_row;

        /// <summary>
        /// Ordinals start at 0. For a view built with row 4, MenuItemClassID reads column 0 of row
        /// 4 and HierStrucID reads column 1 of the same row.
        /// </summary>
        public int MenuItemClassID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        /// <summary>
        /// Returned as the raw string stored in the column; nothing in this class interprets
        /// individual bits.
        /// </summary>
        public string OptionBits { get { return m_bds.GetString(m_row, 4); } }
        public bool TransDfltMain { get { return m_bds.GetBoolean(m_row, 5); } }
        public bool TransDfltSub { get { return m_bds.GetBoolean(m_row, 6); } }
        public string PrintOptionBits { get { return m_bds.GetString(m_row, 7); } }
        public short PrintGroup { get { return m_bds.GetInt16(m_row, 8); } }
        public short PrivilegeGroup { get { return m_bds.GetInt16(m_row, 9); } }
        public int DscntItmzrIndex { get { return m_bds.GetInt32(m_row, 10); } }
        public int SvcChgItmzrIndex { get { return m_bds.GetInt32(m_row, 11); } }
        /// <summary>
        /// Halo closes the contiguous run of ordinals 0 through 12. Columns 13 to 16 have no
        /// property in this class.
        /// </summary>
        public int Halo { get { return m_bds.GetInt32(m_row, 12); } }
        // Skips a bunch of stuff that isn't used by 3.x
        public short CondimentOrderingType { get { return m_bds.GetInt16(m_row, 17); } }
        /// <summary>
        /// Ordinals resume at 18 after the gap. A property added for a skipped column must use that
        /// column's own ordinal and must not renumber the others, since each getter names its
        /// column directly.
        /// </summary>
        public int TaxClassObjNum { get { return m_bds.GetInt32(m_row, 18); } }
        public short SlsItmzrIndex { get { return m_bds.GetInt16(m_row, 19); } }
        public short MainMenuLvlIndex { get { return m_bds.GetInt16(m_row, 20); } }
        public short SubMenuLvlIndex { get { return m_bds.GetInt16(m_row, 21); } }
        public int DefaultMasterGroupObjNum { get { return m_bds.GetInt32(m_row, 22); } }
        public short CountEntryType { get { return m_bds.GetInt16(m_row, 23); } }
        public short CountDisplayType { get { return m_bds.GetInt16(m_row, 24); } }
        public short PricingCalculation { get { return m_bds.GetInt16(m_row, 25); } }
        /// <summary>
        /// The three condiment strings at ordinals 26 to 28 are returned unparsed; this class does
        /// not split or check their content.
        /// </summary>
        public string MemberOfCondiments { get { return m_bds.GetString(m_row, 26); } }
        public string RequiredCondiments { get { return m_bds.GetString(m_row, 27); } }
        public string AllowedCondiments { get { return m_bds.GetString(m_row, 28); } }
        public int RoutingGroupObjNum { get { return m_bds.GetInt32(m_row, 29); } }
        public int KdsCourseNum { get { return m_bds.GetInt32(m_row, 30); } }
        public int PrintClassObjNum { get { return m_bds.GetInt32(m_row, 31); } }
        public int NextPage { get { return m_bds.GetInt32(m_row, 32); } }
        public string NextPanel { get { return m_bds.GetString(m_row, 33); } }
        public short CondimentPrefixType { get { return m_bds.GetInt16(m_row, 34); } }
        public int DefaultOrderTypeIndex { get { return m_bds.GetInt32(m_row, 35); } }
        public int KdsHighlightSchemeObjNum { get { return m_bds.GetInt32(m_row, 36); } }
        public int MaxRefillCount { get { return m_bds.GetInt32(m_row, 37); } }
        public long RefillDescriptorID { get { return m_bds.GetInt64(m_row, 38); } }
        public int PopupCondOrderPageObjNum { get { return m_bds.GetInt32(m_row, 39); } }
        public int PopupCondEditPageObjNum { get { return m_bds.GetInt32(m_row, 40); } }
        public int ServiceChargeGroupObjNum { get { return m_bds.GetInt32(m_row, 41); } }

        /// <summary>
        /// Does no validation and reads nothing. The dataset and row are used only later, when a
        /// property is called.
        /// </summary>
        public MENU_ITEM_CLASS(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }

    /// <summary>
    /// Row view holding MenuItemDefID and MenuItemObjNum as plain column values. No lookup of any
    /// related row happens here.
    /// </summary>
    class MENU_ITEM_COMPONENT
    {
        BinaryDataSet m_bds;
        int m_row;

        public long MenuItemComponentID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public long MenuItemDefID { get { return m_bds.GetInt64(m_row, 2); } }
        /// <summary>
        /// Here ObjectNumber is read with GetInt64, unlike the GetInt32 reads of the same-named
        /// property in MENU_ITEM_CLASS, MENU_ITEM_GROUP and others, so callers get a long from this
        /// class.
        /// </summary>
        public long ObjectNumber { get { return m_bds.GetInt64(m_row, 3); } }
        public int MenuItemObjNum { get { return m_bds.GetInt32(m_row, 4); } }
        public int MenuItemDefSeqNum { get { return m_bds.GetInt32(m_row, 5); } }

        public MENU_ITEM_COMPONENT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }

    /// <summary>
    /// Row view of default condiment settings tied to a MenuItemDefID column. The short overrides
    /// and SortGroup are read with GetInt16.
    /// </summary>
    class MENU_ITEM_DEFAULT_CONDIMENT
    {
        BinaryDataSet m_bds;
        int m_row;

        public long MenuItemDefaultCondID { get { return m_bds.GetInt64(m_row, 0); } }
        public short DefLevelOverride { get { return m_bds.GetInt16(m_row, 1); } }
        public short SortGroup { get { return m_bds.GetInt16(m_row, 2); } }
        public short PriceLevelOverride { get { return m_bds.GetInt16(m_row, 3); } }
        /// <summary>
        /// Ordinal 4 has no property, so the ordinals jump from 3 to 5. HierStrucID sits at 5 in
        /// this table, not at the column 1 it occupies in MENU_ITEM_CLASS and MENU_ITEM_COMPONENT.
        /// </summary>
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 5); } }
        public long MenuItemDefID { get { return m_bds.GetInt64(m_row, 6); } }
        public string OptionBits { get { return m_bds.GetString(m_row, 7); } }
        public int CondimentSetObjNum { get { return m_bds.GetInt32(m_row, 8); } }
        
        public MENU_ITEM_DEFAULT_CONDIMENT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }

    /// <summary>
    /// Row view whose MenuItemDefID at ordinal 0 shares its name with the MenuItemDefID columns of
    /// the component, default condiment, detail, menu level entry and price views. This class does
    /// no joining with them.
    /// </summary>
    class MENU_ITEM_DEFINITION
    {
        BinaryDataSet m_bds;
        int m_row;

        public long MenuItemDefID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int MenuItemMasterID { get { return m_bds.GetInt32(m_row, 2); } }
        public int SequenceNum { get { return m_bds.GetInt32(m_row, 3); } }
        public long Name1ID { get { return m_bds.GetInt64(m_row, 4); } }
        public long Name2ID { get { return m_bds.GetInt64(m_row, 5); } }
        public int SluSort { get { return m_bds.GetInt32(m_row, 6); } }
        public long NluNumber { get { return m_bds.GetInt64(m_row, 7); } }
        /// <summary>
        /// Tare and Surcharge are read through GetDecimal, so this class adds no floating-point
        /// rounding to them.
        /// </summary>
        public decimal Tare { get { return m_bds.GetDecimal(m_row, 8); } }
        public decimal Surcharge { get { return m_bds.GetDecimal(m_row, 9); } }
        public int IconNumber { get { return m_bds.GetInt32(m_row, 10); } }
        public string OptionBits { get { return m_bds.GetString(m_row, 11); } }
        /// <summary>
        /// SpecialCount at 12 is followed by a gap: columns 13, 14 and 16 have no property, and
        /// PrepTime below reads column 15.
        /// </summary>
        public int SpecialCount { get { return m_bds.GetInt32(m_row, 12); } }
        // Skipping a bunch of themes stuff not see to be used by 3.x
        public int PrepTime { get { return m_bds.GetInt32(m_row, 15); } }
        /// <summary>
        /// Columns 19 and 27 are also unread, which places MenuItemClassObjNum at 20 and
        /// PrintClassObjNum at 28.
        /// </summary>
        public long Name3ID { get { return m_bds.GetInt64(m_row, 17); } }
        public long LongDescriptorID { get { return m_bds.GetInt64(m_row, 18); } }
        public int MenuItemClassObjNum { get { return m_bds.GetInt32(m_row, 20); } }
        public int NluGroupIndex { get { return m_bds.GetInt32(m_row, 21); } }
        public int SluIndex { get { return m_bds.GetInt32(m_row, 22); } }
        public int HhtSluIndex { get { return m_bds.GetInt32(m_row, 23); } }
        /// <summary>
        /// MainLvl and SubLvl are strings in this table, whereas MENU_ITEM_CLASS and
        /// MENU_ITEM_DETAIL expose their menu level values as short indexes.
        /// </summary>
        public string MainLvl { get { return m_bds.GetString(m_row, 24); } }
        public string SubLvl { get { return m_bds.GetString(m_row, 25); } }
        public long PosRef { get { return m_bds.GetInt64(m_row, 26); } }
        public int PrintClassObjNum { get { return m_bds.GetInt32(m_row, 28); } }
        public int PrefixLevelOverride { get { return m_bds.GetInt32(m_row, 29); } }
        public int GuestCount { get { return m_bds.GetInt32(m_row, 30); } }

        /// <summary>
        /// Building one view per row is cheap, since only a reference and an int are stored. Many
        /// views can share one dataset.
        /// </summary>
        public MENU_ITEM_DEFINITION(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }

    /// <summary>
    /// Row view keyed by CheckDetailID at ordinal 0. Its properties map ordinals 0 through 56 in
    /// declaration order with no gaps, so here the position of a property does match its column.
    /// </summary>
    class MENU_ITEM_DETAIL
    {
        BinaryDataSet m_bds;
        int m_row;

        public long CheckDetailID { get { return m_bds.GetInt64(m_row, 0); } }
        public long MenuItemDefID { get { return m_bds.GetInt64(m_row, 1); } }
        public long MenuItemPriceID { get { return m_bds.GetInt64(m_row, 2); } }
        public long EmployeeID { get { return m_bds.GetInt64(m_row, 3); } }
        public string OptionBits { get { return m_bds.GetString(m_row, 4); } }
        public short NluIndex { get { return m_bds.GetInt16(m_row, 5); } }
        public long NluNumber { get { return m_bds.GetInt64(m_row, 6); } }
        public string PrintOptionBits { get { return m_bds.GetString(m_row, 7); } }
        public short MainMenuLvlIndex { get { return m_bds.GetInt16(m_row, 8); } }
        public short SubMenuLvlIndex { get { return m_bds.GetInt16(m_row, 9); } }
        public int DscntItmzrID { get { return m_bds.GetInt32(m_row, 10); } }
        public int SvcChgItmzrID { get { return m_bds.GetInt32(m_row, 11); } }
        public short SlsItmzrIndex { get { return m_bds.GetInt16(m_row, 12); } }
        public short PrintGroup { get { return m_bds.GetInt16(m_row, 13); } }
        public int PrivilegeLevel { get { return m_bds.GetInt32(m_row, 14); } }
        public int RecipeNameID { get { return m_bds.GetInt32(m_row, 15); } }
        public int SluIndex { get { return m_bds.GetInt32(m_row, 16); } }
        public int VoidReasonID { get { return m_bds.GetInt32(m_row, 17); } }
        public decimal PrepCost { get { return m_bds.GetDecimal(m_row, 18); } }
        public decimal Surcharge { get { return m_bds.GetDecimal(m_row, 19); } }
        public decimal Weight { get { return m_bds.GetDecimal(m_row, 20); } }
        public int PrepTime { get { return m_bds.GetInt32(m_row, 21); } }
        public bool IsDefault { get { return m_bds.GetBoolean(m_row, 22); } }
        public decimal RelativeCount { get { return m_bds.GetDecimal(m_row, 23); } }
        public int DefaultCount { get { return m_bds.GetInt32(m_row, 24); } }
        public string TaxRates { get { return m_bds.GetString(m_row, 25); } }
        /// <summary>
        /// The custom level fields come in eight byte pairs at ordinals 26 to 41, object number
        /// first and level second. Pair n sits at 24 + 2n and 25 + 2n, so pair 3 reads columns 30
        /// and 31.
        /// </summary>
        public byte CustomLevelObjNum1 { get { return m_bds.GetByte(m_row, 26); } }
        public byte CustomLevel1 { get { return m_bds.GetByte(m_row, 27); } }
        public byte CustomLevelObjNum2 { get { return m_bds.GetByte(m_row, 28); } }
        public byte CustomLevel2 { get { return m_bds.GetByte(m_row, 29); } }
        public byte CustomLevelObjNum3 { get { return m_bds.GetByte(m_row, 30); } }
        public byte CustomLevel3 { get { return m_bds.GetByte(m_row, 31); } }
        public byte CustomLevelObjNum4 { get { return m_bds.GetByte(m_row, 32); } }
        public byte CustomLevel4 { get { return m_bds.GetByte(m_row, 33); } }
        public byte CustomLevelObjNum5 { get { return m_bds.GetByte(m_row, 34); } }
        public byte CustomLevel5 { get { return m_bds.GetByte(m_row, 35); } }
        public byte CustomLevelObjNum6 { get { return m_bds.GetByte(m_row, 36); } }
        public byte CustomLevel6 { get { return m_bds.GetByte(m_row, 37); } }
        public byte CustomLevelObjNum7 { get { return m_bds.GetByte(m_row, 38); } }
        public byte CustomLevel7 { get { return m_bds.GetByte(m_row, 39); } }
        public byte CustomLevelObjNum8 { get { return m_bds.GetByte(m_row, 40); } }
        public byte CustomLevel8 { get { return m_bds.GetByte(m_row, 41); } }
        /// <summary>
        /// A single byte from column 42. This class has no property for any custom level beyond the
        /// eighth pair.
        /// </summary>
        public byte HasMoreCustomeLevels { get { return m_bds.GetByte(m_row, 42); } }
        public long MenuItemDtlID { get { return m_bds.GetInt64(m_row, 43); } }
        public int ComboGroupObjNum { get { return m_bds.GetInt32(m_row, 44); } }
        public short ComboNum { get { return m_bds.GetInt16(m_row, 45); } }
        public short ComboSideNum { get { return m_bds.GetInt16(m_row, 46); } }
        public short ComboMealSize { get { return m_bds.GetInt16(m_row, 47); } }
        public int ComboSideID { get { return m_bds.GetInt32(m_row, 48); } }
        public int ComboGroupSideObjNum { get { return m_bds.GetInt32(m_row, 49); } }
        public short CondimentPrefixType { get { return m_bds.GetInt16(m_row, 50); } }
        public int OrderTypeId { get { return m_bds.GetInt32(m_row, 51); } }
        public decimal TareWeight { get { return m_bds.GetDecimal(m_row, 52); } }
        public int RefillDetailID { get { return m_bds.GetInt32(m_row, 53); } }
        public int DefSequenceNum { get { return m_bds.GetInt32(m_row, 54); } }
        /// <summary>
        /// Both time columns come from GetDateTime. Their kind and zone are whatever the dataset
        /// returns, since this class does not adjust them.
        /// </summary>
        public DateTime AutoFireTime { get { return m_bds.GetDateTime(m_row, 55); } }
        public DateTime OrderDeviceSentTime { get { return m_bds.GetDateTime(m_row, 56); } }

        public MENU_ITEM_DETAIL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }

    /// <summary>
    /// Row view whose MenuItemGroupID at ordinal 0 shares its name with ordinal 2 of
    /// MENU_ITEM_GROUP_DETAIL. GroupType appears in both tables, at 7 here and at 3 there.
    /// </summary>
    class MENU_ITEM_GROUP
    {
        BinaryDataSet m_bds;
        int m_row;

        public int MenuItemGroupID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        public string MenuItemGroupComment { get { return m_bds.GetString(m_row, 4); } }
        public int Threshold { get { return m_bds.GetInt32(m_row, 5); } }
        public int TaxClassObjNum { get { return m_bds.GetInt32(m_row, 6); } }
        public int GroupType { get { return m_bds.GetInt32(m_row, 7); } }

        public MENU_ITEM_GROUP(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }

    /// <summary>
    /// Row view whose StartObjectNumber and EndObjectNumber are returned as two separate ints.
    /// Nothing here checks that start is not above end, and nothing applies the Exclude flag.
    /// </summary>
    class MENU_ITEM_GROUP_DETAIL
    {
        BinaryDataSet m_bds;
        int m_row;

        public int MenuItemGroupDetailID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int MenuItemGroupID { get { return m_bds.GetInt32(m_row, 2); } }
        public int GroupType { get { return m_bds.GetInt32(m_row, 3); } }
        public bool Exclude { get { return m_bds.GetBoolean(m_row, 4); } }
        public int StartObjectNumber { get { return m_bds.GetInt32(m_row, 5); } }
        public int EndObjectNumber { get { return m_bds.GetInt32(m_row, 6); } }
        /// <summary>
        /// PromotionPrice is a decimal at ordinal 7, the last column this class reads.
        /// </summary>
        public decimal PromotionPrice { get { return m_bds.GetDecimal(m_row, 7); } }

        public MENU_ITEM_GROUP_DETAIL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }

    /// <summary>
    /// Row view whose MenuItemMasterID at 0 is an int, the same type MENU_ITEM_DEFINITION uses for
    /// its MenuItemMasterID at ordinal 2.
    /// </summary>
    class MENU_ITEM_MASTER
    {
        BinaryDataSet m_bds;
        int m_row;

        public int MenuItemMasterID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        public int ReportGroup { get { return m_bds.GetInt32(m_row, 4); } }
        public string Status { get { return m_bds.GetString(m_row, 5); } }
        /// <summary>
        /// The three group object numbers that follow read columns 11, 12 and 13 as ints.
        /// </summary>
        public int RecipeLinkID { get { return m_bds.GetInt32(m_row, 6); } }
        //7-10 not used
        public int FamGrpObjNum { get { return m_bds.GetInt32(m_row, 11); } }
        public int MajGrpObjNum { get { return m_bds.GetInt32(m_row, 12); } }
        public int MasterGrpObjNum { get { return m_bds.GetInt32(m_row, 13); } }

        public MENU_ITEM_MASTER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }

    /// <summary>
    /// Row view that maps only ordinal 0 and ordinals 4 to 6. Columns 1 to 3 have no property, so
    /// NameID sits at 4 here but at 3 in MENU_ITEM_CLASS and MENU_ITEM_GROUP.
    /// </summary>
    class MENU_ITEM_MASTER_GROUP
    {
        BinaryDataSet m_bds;
        int m_row;

        public long MenuItemMasterGroupID { get { return m_bds.GetInt64(m_row, 0); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 4); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 5); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 6); } }

        public MENU_ITEM_MASTER_GROUP(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }

    /// <summary>
    /// Row view with columns 1 and 2 unmapped, so HierStrucID is read from 3 and MenuItemDefID from
    /// 4.
    /// </summary>
    class MENU_ITEM_MENU_LEVEL_ENTRY
    {
        BinaryDataSet m_bds;
        int m_row;

        public long MenuItemMenuLevelEntryID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 3); } }
        public long MenuItemDefID { get { return m_bds.GetInt64(m_row, 4); } }
        public int MenuLvlEntryIndex { get { return m_bds.GetInt32(m_row, 5); } }
        public int MenuLevelObjNum { get { return m_bds.GetInt32(m_row, 6); } }        

        public MENU_ITEM_MENU_LEVEL_ENTRY(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }

    /// <summary>
    /// Row view of one price row. Ordinals 9 to 11 and 13 are not exposed, so RecipeNameID at 8 is
    /// followed by PriceGroupID at 12 and TaxClassObjNum at 14.
    /// </summary>
    class MENU_ITEM_PRICE
    {
        BinaryDataSet m_bds;
        int m_row;

        public long MenuItemPriceID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public long MenuItemDefID { get { return m_bds.GetInt64(m_row, 2); } }
        public int SequenceNum { get { return m_bds.GetInt32(m_row, 3); } }
        public int MenuLvlIndex { get { return m_bds.GetInt32(m_row, 4); } }
        public string OptionBits { get { return m_bds.GetString(m_row, 5); } }
        /// <summary>
        /// Price and PrepCost are returned as stored decimals; this class applies no level, tax or
        /// currency logic to them.
        /// </summary>
        public decimal Price { get { return m_bds.GetDecimal(m_row, 6); } }
        public decimal PrepCost { get { return m_bds.GetDecimal(m_row, 7); } }
        public int RecipeNameID { get { return m_bds.GetInt32(m_row, 8); } }
        public int PriceGroupID { get { return m_bds.GetInt32(m_row, 12); } }
        public int TaxClassObjNum { get { return m_bds.GetInt32(m_row, 14); } }
        public int ChangeSetObjNum { get { return m_bds.GetInt32(m_row, 15); } }
        public long PosRef { get { return m_bds.GetInt64(m_row, 16); } }
        public int ServiceChargeGroupObjNum { get { return m_bds.GetInt32(m_row, 17); } }


        public MENU_ITEM_PRICE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }

    /// <summary>
    /// Row view that skips columns 4, 5 and 8. OptionBits is at 3, HierStrucID at 6, NameID at 7
    /// and DefaultMasterGroupObjNum at 9.
    /// </summary>
    class MENU_LEVEL
    {
        BinaryDataSet m_bds;
        int m_row;

        public long MenuLevelID { get { return m_bds.GetInt64(m_row, 0); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 1); } }
        public short MenuLevelType { get { return m_bds.GetInt16(m_row, 2); } }
        public string OptionBits { get { return m_bds.GetString(m_row, 3); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 6); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 7); } }
        public int DefaultMasterGroupObjNum { get { return m_bds.GetInt32(m_row, 9); } }

        public MENU_LEVEL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }

    /// <summary>
    /// Row view whose MenuLevelID at 9 is a long, the same type as MENU_LEVEL's MenuLevelID at
    /// ordinal 0. Columns 6 and 7 are not exposed.
    /// </summary>
    class MENU_LEVEL_ENTRY
    {
        BinaryDataSet m_bds;
        int m_row;

        public int MenuLevelEntryID { get { return m_bds.GetInt32(m_row, 0); } }
        public int MenuLvlIndex { get { return m_bds.GetInt32(m_row, 1); } }
        public long PrefixID { get { return m_bds.GetInt64(m_row, 2); } }
        public long SuffixID { get { return m_bds.GetInt64(m_row, 3); } }
        public short EntryType { get { return m_bds.GetInt16(m_row, 4); } }
        public string OptionBits { get { return m_bds.GetString(m_row, 5); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 8); } }
        public long MenuLevelID { get { return m_bds.GetInt64(m_row, 9); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 10); } }

        public MENU_LEVEL_ENTRY(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }

    /// <summary>
    /// Row view with ordinals 0 to 4 all mapped. MediaID at 0 has the same name and int type as
    /// MULTIMEDIA_DATA's MediaID at ordinal 1.
    /// </summary>
    class MULTIMEDIA
    {
        BinaryDataSet m_bds;
        int m_row;

        public int MediaID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        public short MediaType { get { return m_bds.GetInt16(m_row, 4); } }

        public MULTIMEDIA(BinaryDataSet bds, int row )
        {
            m_bds = bds;
            m_row = row;
        }
    }

    /// <summary>
    /// Row view whose MediaID at 1 and LangID at 3 are plain ints that the class does not check.
    /// </summary>
    class MULTIMEDIA_DATA
    {
        BinaryDataSet m_bds;
        int m_row;

        public int MediaDataID { get { return m_bds.GetInt32(m_row, 0); } }
        public int MediaID { get { return m_bds.GetInt32(m_row, 1); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 2); } }
        public int LangID { get { return m_bds.GetInt32(m_row, 3); } }
        /// <summary>
        /// Calls GetBytes on every read and keeps no array of its own. Code that reads this
        /// property repeatedly repeats the dataset call each time.
        /// </summary>
        public byte[] MediaData { get { return m_bds.GetBytes(m_row, 4); } }

        public MULTIMEDIA_DATA(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }

    /// <summary>
    /// Row view mapped over ordinals 0 to 7 with no gaps. Its properties use the Id spelling, so
    /// HierStrucId here will not match a search for HierStrucID.
    /// </summary>
    class NETVUPOINT_CONFIG
    {
        BinaryDataSet m_bds;
        int m_row;

        public int NetvupointConfigId { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucId { get { return m_bds.GetInt64(m_row, 1); } }
        public int MonthsToSaveData { get { return m_bds.GetInt32(m_row, 2); } }
        public int LocationId { get { return m_bds.GetInt32(m_row, 3); } }
        public int OrganizationId { get { return m_bds.GetInt32(m_row, 4); } }
        public int LanguageId { get { return m_bds.GetInt32(m_row, 5); } }
        /// <summary>
        /// Exposed read-only. Nothing in this class advances or writes the number.
        /// </summary>
        public long NextTransNumber { get { return m_bds.GetInt64(m_row, 6); } }
        public int MaxJournalRecords { get { return m_bds.GetInt32(m_row, 7); } }

        public NETVUPOINT_CONFIG(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }

    /// <summary>
    /// Row view over ordinals 0 to 3. NluIndex is a short, the same type MENU_ITEM_DETAIL uses for
    /// its NluIndex at ordinal 5.
    /// </summary>
    class NUMBER_LOOKUP
    {
        BinaryDataSet m_bds;
        int m_row;

        public int NluID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public short NluIndex { get { return m_bds.GetInt16(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }

        public NUMBER_LOOKUP(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }

    /// <summary>
    /// Row view keyed by OperatorID at 0, with EmployeeID at 2. Both are read as longs.
    /// </summary>
    class OPERATOR
    {
        BinaryDataSet m_bds;
        int m_row;

        public long OperatorID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public long EmployeeID { get { return m_bds.GetInt64(m_row, 2); } }
        public string OptionBits { get { return m_bds.GetString(m_row, 3); } }
        public int CashierID { get { return m_bds.GetInt32(m_row, 4); } }
        public int TrkGrpID { get { return m_bds.GetInt32(m_row, 5); } }
        public int TableCount { get { return m_bds.GetInt32(m_row, 6); } }
        public int CashDrawer { get { return m_bds.GetInt32(m_row, 7); } }
        //8 & 9 not used
        public bool OverrideEmpClassOptions { get { return m_bds.GetBoolean(m_row, 10); } }
        public int EmployeeColor { get { return m_bds.GetInt32(m_row, 11); } }
        public int CoverCount { get { return m_bds.GetInt32(m_row, 12); } }
        public int CheckCount { get { return m_bds.GetInt32(m_row, 13); } }
        /// <summary>
        /// LastPartyAssignment and ServerNextAvailableTime are DateTime columns at 14 and 16, with
        /// ServerEfficiency between them at 15.
        /// </summary>
        public DateTime LastPartyAssignment { get { return m_bds.GetDateTime(m_row, 14); } }
        public int ServerEfficiency { get { return m_bds.GetInt32(m_row, 15); } }
        public DateTime ServerNextAvailableTime { get { return m_bds.GetDateTime(m_row, 16); } }
        public int CMAccountingMethodID { get { return m_bds.GetInt32(m_row, 17); } }
        public int ServerBankingTemplateObjNum { get { return m_bds.GetInt32(m_row, 18); } }
        public long GroupEventDefDtlID { get { return m_bds.GetInt64(m_row, 19); } }

        public OPERATOR(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }

    /// <summary>
    /// Row view whose OperatorID at 2 is a long, like OPERATOR's OperatorID at 0. Columns 4 and 5
    /// are not exposed, so TouchscreenObjNum is read from 6.
    /// </summary>
    class OPERATOR_TOUCHSCREEN
    {
        BinaryDataSet m_bds;
        int m_row;

        public long OperTouchscrnID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public long OperatorID { get { return m_bds.GetInt64(m_row, 2); } }
        public int DeviceType { get { return m_bds.GetInt32(m_row, 3); } }
        public int TouchscreenObjNum { get { return m_bds.GetInt32(m_row, 6); } }

        public OPERATOR_TOUCHSCREEN(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
