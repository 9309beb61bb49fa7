using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    #region CM_TEMPLATE_CLASS_EXCLUDE

    /// <summary>
    /// A raw data record of CM_TEMPLATE_CLASS_EXCLUDE type.
    /// 
    /// Defines which menu items are to be excluded from used counts and computations for templates.
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class CM_TEMPLATE_CLASS_EXCLUDE
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public CM_TEMPLATE_CLASS_EXCLUDE(BinaryDataSet bds, int row)
        {
            // The record only remembers where its row lives; no column is read until a property is
            // asked for, so building one is cheap even for rows that are never inspected.
            m_bds = bds;
            // The row index is not checked against the data set here. Nothing in this class
            // validates it, so a bad index shows up only when a property is first read.
            m_row = row;
        }

        /// <summary>CM_TEMPLATE_CLASS_EXCLUDE.CM_TEMPLATE_CLASS_EXCLUDE_ID (unique ID) </summary>
        public Int64 CmTemplateClassExclusionID => m_bds.GetInt64(m_row, (int)Columns.CM_TEMPLATE_CLASS_EXCLUDEColumns.CmTemplateClassExclusionId);

        /// <summary>CM_TEMPLATE_CLASS_EXCLUDE.LOC_REF (unique ID) </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.CM_TEMPLATE_CLASS_EXCLUDEColumns.HierStrucId);

        /// <summary>CM_TEMPLATE_CLASS_EXCLUDE.OBJ_NUM (unique ID) </summary>
        public Int32 ObjectNumber => m_bds.GetInt32(m_row, (int)Columns.CM_TEMPLATE_CLASS_EXCLUDEColumns.ObjectNumber);

        /// <summary>CM_TEMPLATE_CLASS_EXCLUDE.CM_RECEPTACLE_TEMPLATE_ID (unique ID) </summary>
        public Int64 CmReceptacleTemplateID => m_bds.GetInt64(m_row, (int)Columns.CM_TEMPLATE_CLASS_EXCLUDEColumns.CmReceptacleTemplateId);

        /// <summary>CM_TEMPLATE_CLASS_EXCLUDE.CM_ITEM_OBJ_NUM </summary>
        public Int32 CmItemObjNum => m_bds.GetInt32(m_row, (int)Columns.CM_TEMPLATE_CLASS_EXCLUDEColumns.CmItemObjNum);

        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region CM_TEMPLATE_PAR_LEVEL

    /// <summary>
    /// A raw data record of CM_TEMPLATE_PAR_LEVEL type.
    /// 
    /// Defines which menu items are to be excluded from used counts and computations for templates.
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class CM_TEMPLATE_PAR_LEVEL
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public CM_TEMPLATE_PAR_LEVEL(BinaryDataSet bds, int row)
        {
            // As with the exclusion record, a null data set is accepted at construction and fails
            // only when a property reads from it.
            m_bds = bds;
            // Every property below reads column values again on each access. Two reads of the same
            // property reflect whatever the data set holds at each moment, because this object
            // keeps no copy.
            m_row = row;
        }

        /// <summary>CM_TEMPLATE_PAR_LEVEL.CM_TEMPLATE_PAR_LEVEL_ID (unique ID) </summary>
        public Int64 CmTemplatePARLevelID => m_bds.GetInt64(m_row, (int)Columns.CM_TEMPLATE_PAR_LEVELColumns.CmTARLevelId);

        /// <summary>CM_TEMPLATE_PAR_LEVEL.LOC_REF (unique ID) </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.CM_TEMPLATE_PAR_LEVELColumns.HierStrucID);

        /// <summary>CM_TEMPLATE_PAR_LEVEL.OBJ_NUM (unique ID) </summary>
        public Int32 ObjectNumber => m_bds.GetInt32(m_row, (int)Columns.CM_TEMPLATE_PAR_LEVELColumns.ObjectNumber);

        /// <summary>CM_TEMPLATE_PAR_LEVEL.CM_RECEPTACLE_TEMPLATE_ID (unique ID) </summary>
        public Int64 CmReceptacleTemplateID => m_bds.GetInt64(m_row, (int)Columns.CM_TEMPLATE_PAR_LEVELColumns.CmReceptacleTemplateId);

        /// <summary>CM_TEMPLATE_PAR_LEVEL.CM_PAR_LEVEL_OBJ_NUM </summary>
        public Int32 CmParLevelObjNum => m_bds.GetInt32(m_row, (int)Columns.CM_TEMPLATE_PAR_LEVELColumns.CmParLevelObjNum);

        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region CM_VENDOR

    /// <summary>
    /// A raw data record of CM_VENDOR type.
    /// 
    /// Contains data defining class of vendor, accounting integration and data, and related required information and options.
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class CM_VENDOR
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public CM_VENDOR(BinaryDataSet bds, int row)
        {
            // Vendor properties mix integer and string columns. Each one must use the getter that
            // matches its column's stored type, or the value read will not be the one intended.
            m_bds = bds;
            // The index refers to a row inside this particular data set. Pairing it with a
            // different data set gives a different row's values, and nothing here detects the
            // mismatch.
            m_row = row;
        }

        /// <summary>CM_VENDOR.CM_VENDOR_ID (unique ID) </summary>
        public Int64 CmVendorID => m_bds.GetInt64(m_row, (int)Columns.CM_VENDORColumns.CmVendorId);

        /// <summary>CM_VENDOR.LOC_REF (unique ID) </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.CM_VENDORColumns.HierStrucId);

        /// <summary>CM_VENDOR.OBJ_NUM (unique ID) </summary>
        public Int32 ObjectNumber => m_bds.GetInt32(m_row, (int)Columns.CM_VENDORColumns.ObjectNumber);

        /// <summary>CM_VENDOR.NAME_SDESC_REF (unique ID) </summary>
        public Int64 NameID => m_bds.GetInt64(m_row, (int)Columns.CM_VENDORColumns.NameSdescRef);

        /// <summary>CM_VENDOR.OPT_BITS </summary>
        public string OptionBits => m_bds.GetString(m_row, (int)Columns.CM_VENDORColumns.OptBits);

        /// <summary>CM_VENDOR.CM_ACC_OBJ_NUM </summary>
        public Int32 CmAccObjNum => m_bds.GetInt32(m_row, (int)Columns.CM_VENDORColumns.CmAccObjNum);

        /// <summary>CM_VENDOR.VENDOR_REF_CODE </summary>
        public string ReferenceCode => m_bds.GetString(m_row, (int)Columns.CM_VENDORColumns.VendorRefCode);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region COMBO

    /// <summary>
    /// A raw data record of COMBO type.
    /// 
    /// A Combo is made up of several Combo Sides and Combo Group Details. 
    /// It is used to expand the behavior of the POS by allowing different 
    /// combinations of Combos to be purchased.
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class COMBO
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public COMBO(BinaryDataSet bds, int row)
        {
            // ComboID is read as a 32-bit value while HierStrucID and NameID are 64-bit. Keep the
            // getter widths in step with the column types whenever a column is added.
            m_bds = bds;
            // A combo record knows nothing about its sides or groups. Those are separate records,
            // linked through their own ComboID and ComboGroupObjNum columns.
            m_row = row;
        }

        /// <summary>COMBO.COMBO_ID (unique ID) </summary>
        public Int32 ComboID => m_bds.GetInt32(m_row, (int)Columns.COMBOColumns.ComboId);

        /// <summary>COMBO.LOC_REF (unique ID) </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.COMBOColumns.HierStrucId);

        /// <summary>COMBO.OBJ_NUM (unique ID) </summary>
        public Int32 ObjectNumber => m_bds.GetInt32(m_row, (int)Columns.COMBOColumns.ObjectNumber);

        /// <summary>COMBO.NAME_SDESC_REF </summary>
        public Int64 NameID => m_bds.GetInt64(m_row, (int)Columns.COMBOColumns.NameSdescRef);

        /// <summary>COMBO.OPT_BITS </summary>
        public string OptionBits => m_bds.GetString(m_row, (int)Columns.COMBOColumns.OptBits);

        /// <summary>COMBO.PRIORITY </summary>
        public Int32 Priority => m_bds.GetInt32(m_row, (int)Columns.COMBOColumns.Priority);

        /// <summary>COMBO.MI_MASTER_OBJ_NUM </summary>
        public Int32 MenuItemMasterObjNum => m_bds.GetInt32(m_row, (int)Columns.COMBOColumns.MiMasterObjNum);

        /// <summary>COMBO.MAIN_ITEM_COMBO_GROUP_OBJNUM </summary>
        public Int32 MainItemComboGroupObjNum => m_bds.GetInt32(m_row, (int)Columns.COMBOColumns.MainItemComboGroupObjnum);

        /// <summary>COMBO.AUTO_COMBO_ALGO </summary>
        public Int16 AutoComboAlgorithm => m_bds.GetInt16(m_row, (int)Columns.COMBOColumns.AutoComboAlgo);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region COMBO_GROUP

    /// <summary>
    /// A raw data record of COMBO_GROUP type.
    /// 
    /// Represents multiple Combo Sides that contain Combo Group Details. A Combo Group is used 
    /// to organize the behavior of the Combo, such as sequence of order and preparation station.
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class COMBO_GROUP
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public COMBO_GROUP(BinaryDataSet bds, int row)
        {
            // A group is reached from a combo side through its object number, not through
            // ComboGroupID. Both columns are exposed so callers can join either way.
            m_bds = bds;
            // The row is held as given. A negative value is not rejected here.
            m_row = row;
        }

        /// <summary>COMBO_GROUP.COMBO_GROUP_ID (unique ID) </summary>
        public Int32 ComboGroupID => m_bds.GetInt32(m_row, (int)Columns.COMBO_GROUPColumns.ComboGroupId);

        /// <summary>COMBO_GROUP.LOC_REF (unique ID) </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.COMBO_GROUPColumns.HierStrucId);

        /// <summary>COMBO_GROUP.OBJ_NUM (unique ID) </summary>
        public Int32 ObjectNumber => m_bds.GetInt32(m_row, (int)Columns.COMBO_GROUPColumns.ObjectNumber);

        /// <summary>COMBO_GROUP.NAME_SDESC_REF </summary>
        public Int64 NameID => m_bds.GetInt64(m_row, (int)Columns.COMBO_GROUPColumns.NameSdescRef);

        /// <summary>COMBO_GROUP.OPT_BITS </summary>
        public string OptionBits => m_bds.GetString(m_row, (int)Columns.COMBO_GROUPColumns.OptBits);

        /// <summary>COMBO_GROUP.SLU_INDEX </summary>
        public Int32 SluIndex => m_bds.GetInt32(m_row, (int)Columns.COMBO_GROUPColumns.SluIndex);

        /// <summary>COMBO_GROUP.HHT_SLU_INDEX </summary>
        public Int32 HhtSluIndex => m_bds.GetInt32(m_row, (int)Columns.COMBO_GROUPColumns.HhtSluIndex);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region COMBO_GROUP_DETAIL

    /// <summary>
    /// A raw data record of COMBO_GROUP_DETAIL type.
    /// 
    /// Represents a menu item on a Combo Side. This entity contains 
    /// sizes for a specific menu item defined on a Combo Side.
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class COMBO_GROUP_DETAIL
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public COMBO_GROUP_DETAIL(BinaryDataSet bds, int row)
        {
            // The four size slots are separate columns, each read on its own. Adding a fifth size
            // means adding both a detail-ID property and a menu-level property in matching pairs.
            m_bds = bds;
            // Properties are read straight from the row. A caller that needs a stable snapshot of
            // several columns must read them together while the data set is unchanged.
            m_row = row;
        }

        /// <summary>COMBO_GROUP_DETAIL.COMBO_GROUP_DETAIL_ID (unique ID) </summary>
        public Int32 ComboGroupDetailID => m_bds.GetInt32(m_row, (int)Columns.COMBO_GROUP_DETAILColumns.ComboGroupDetailId);

        /// <summary>COMBO_GROUP_DETAIL.LOC_REF (unique ID) </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.COMBO_GROUP_DETAILColumns.HierStrucId);

        /// <summary>COMBO_GROUP_DETAIL.COMBO_GROUP_ID </summary>
        public Int32 ComboGroupID => m_bds.GetInt32(m_row, (int)Columns.COMBO_GROUP_DETAILColumns.ComboGroupId);

        /// <summary>COMBO_GROUP_DETAIL.SIZE_1_CG_DETAIL_ID </summary>
        public Int32 Size1ComboGroupDetailID => m_bds.GetInt32(m_row, (int)Columns.COMBO_GROUP_DETAILColumns.Size1CgDetailId);

        /// <summary>COMBO_GROUP_DETAIL.SIZE_2_CG_DETAIL_ID </summary>
        public Int32 Size2ComboGroupDetailID => m_bds.GetInt32(m_row, (int)Columns.COMBO_GROUP_DETAILColumns.Size2CgDetailId);

        /// <summary>COMBO_GROUP_DETAIL.SIZE_3_CG_DETAIL_ID </summary>
        public Int32 Size3ComboGroupDetailID => m_bds.GetInt32(m_row, (int)Columns.COMBO_GROUP_DETAILColumns.Size3CgDetailId);

        /// <summary>COMBO_GROUP_DETAIL.SIZE_4_CG_DETAIL_ID </summary>
        public Int32 Size4ComboGroupDetailID => m_bds.GetInt32(m_row, (int)Columns.COMBO_GROUP_DETAILColumns.Size4CgDetailId);

        /// <summary>COMBO_GROUP_DETAIL.OPT_BITS </summary>
        public string OptionBits => m_bds.GetString(m_row, (int)Columns.COMBO_GROUP_DETAILColumns.OptBits);

        /// <summary>COMBO_GROUP_DETAIL.QUANTITY </summary>
        public Int32 Quantity => m_bds.GetInt32(m_row, (int)Columns.COMBO_GROUP_DETAILColumns.Quantity);

        /// <summary>COMBO_GROUP_DETAIL.SIZE_1_MENU_LVL_INDEX </summary>
        public Int32 Size1MenuLvlIndex => m_bds.GetInt32(m_row, (int)Columns.COMBO_GROUP_DETAILColumns.Size1MenulvlIndex);

        /// <summary>COMBO_GROUP_DETAIL.SIZE_2_MENU_LVL_INDEX </summary>
        public Int32 Size2MenuLvlIndex => m_bds.GetInt32(m_row, (int)Columns.COMBO_GROUP_DETAILColumns.Size2MenulvlIndex);

        /// <summary>COMBO_GROUP_DETAIL.SIZE_3_MENU_LVL_INDEX </summary>
        public Int32 Size3MenuLvlIndex => m_bds.GetInt32(m_row, (int)Columns.COMBO_GROUP_DETAILColumns.Size3MenulvlIndex);

        /// <summary>COMBO_GROUP_DETAIL.SIZE_4_MENU_LVL_INDEX </summary>
        public Int32 Size4MenuLvlIndex => m_bds.GetInt32(m_row, (int)Columns.COMBO_GROUP_DETAILColumns.Size4MenulvlIndex);

        /// <summary>COMBO_GROUP_DETAIL.MI_MASTER_OBJ_NUM </summary>
        public Int32 MenuItemMasterObjNum => m_bds.GetInt32(m_row, (int)Columns.COMBO_GROUP_DETAILColumns.MiMasterObjNum);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region COMBO_GROUP_DETAIL_PRICE

    /// <summary>
    /// A raw data record of COMBO_GROUP_DETAIL_PRICE type.
    /// 
    /// This entity represents a menu item choice on a Combo Side. This entity contains cost 
    /// data that is used to compute the final price when the Combo is sold.
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class COMBO_GROUP_DETAIL_PRICE
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public COMBO_GROUP_DETAIL_PRICE(BinaryDataSet bds, int row)
        {
            // Price and PrepCost are read as Decimal, so monetary values keep their exact decimal
            // digits instead of passing through binary floating point.
            m_bds = bds;
            // Price rows hang off a detail record through ComboGroupDetailID. SequenceNum and
            // MenuLvlIndex tell apart several prices for the same detail.
            m_row = row;
        }

        /// <summary>COMBO_GROUP_DETAIL_PRICE.COMBO_GROUP_DETAIL_PRICE_ID (unique ID) </summary>
        public Int32 ComboGroupDetailPriceID => m_bds.GetInt32(m_row, (int)Columns.COMBO_GROUP_DETAIL_PRICEColumns.ComboGroupDetailPriceId);

        /// <summary>COMBO_GROUP_DETAIL_PRICE.LOC_REF (unique ID) </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.COMBO_GROUP_DETAIL_PRICEColumns.HierStrucId);

        /// <summary>COMBO_GROUP_DETAIL_PRICE.COMBO_GROUP_DETAIL_ID </summary>
        public Int32 ComboGroupDetailID => m_bds.GetInt32(m_row, (int)Columns.COMBO_GROUP_DETAIL_PRICEColumns.ComboGroupDetailId);

        /// <summary>COMBO_GROUP_DETAIL_PRICE.SEQ_NUM </summary>
        public Int32 SequenceNum => m_bds.GetInt32(m_row, (int)Columns.COMBO_GROUP_DETAIL_PRICEColumns.SeqNum);

        /// <summary>COMBO_GROUP_DETAIL_PRICE.MENU_LEVEL_INDEX </summary>
        public Int32 MenuLvlIndex => m_bds.GetInt32(m_row, (int)Columns.COMBO_GROUP_DETAIL_PRICEColumns.MenuLevelIndex);

        /// <summary>COMBO_GROUP_DETAIL_PRICE.PRICE </summary>
        public Decimal Price => m_bds.GetDecimal(m_row, (int)Columns.COMBO_GROUP_DETAIL_PRICEColumns.Price);

        /// <summary>COMBO_GROUP_DETAIL_PRICE.CH_SET_OBJ_NUM </summary>
        public Int32 ChangeSetObjNum => m_bds.GetInt32(m_row, (int)Columns.COMBO_GROUP_DETAIL_PRICEColumns.ChSetObjnum);

        /// <summary>COMBO_GROUP_DETAIL_PRICE.PREP_COST </summary>
        public Decimal PrepCost => m_bds.GetDecimal(m_row, (int)Columns.COMBO_GROUP_DETAIL_PRICEColumns.PrepCost);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region COMBO_GROUP_PRICE

    /// <summary>
    /// A raw data record of COMBO_GROUP_PRICE type.
    /// 
    /// Represents the price of a Combo Side based on the quantity of menu items included.
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class COMBO_GROUP_PRICE
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public COMBO_GROUP_PRICE(BinaryDataSet bds, int row)
        {
            // ComboGroupPriceID maps to the COMBO_SIDE_PRICE_ID column, and ComboSideID links the
            // price to a side rather than to a group.
            m_bds = bds;
            // As elsewhere, the stored index is trusted as is. Reads of an index the data set does
            // not hold depend entirely on the data set's getters.
            m_row = row;
        }

        /// <summary>COMBO_GROUP_PRICE.COMBO_SIDE_PRICE_ID (unique ID) </summary>
        public Int32 ComboGroupPriceID => m_bds.GetInt32(m_row, (int)Columns.COMBO_GROUP_PRICEColumns.ComboGroupPriceId);

        /// <summary>COMBO_GROUP_PRICE.LOC_REF (unique ID) </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.COMBO_GROUP_PRICEColumns.HierStrucId);

        /// <summary>COMBO_GROUP_PRICE.COMBO_SIDE_ID </summary>
        public Int32 ComboSideID => m_bds.GetInt32(m_row, (int)Columns.COMBO_GROUP_PRICEColumns.ComboSideId);

        /// <summary>COMBO_GROUP_PRICE.SEQ_NUM </summary>
        public Int32 SequenceNum => m_bds.GetInt32(m_row, (int)Columns.COMBO_GROUP_PRICEColumns.SeqNum);

        /// <summary>COMBO_GROUP_PRICE.MENU_LEVEL_INDEX </summary>
        public Int32 MenuLvlIndex => m_bds.GetInt32(m_row, (int)Columns.COMBO_GROUP_PRICEColumns.MenuLevelIndex);

        /// <summary>COMBO_GROUP_PRICE.PRICE </summary>
        public Decimal Price => m_bds.GetDecimal(m_row, (int)Columns.COMBO_GROUP_PRICEColumns.Price);

        /// <summary>COMBO_GROUP_PRICE.PREP_COST </summary>
        public Decimal PrepCost => m_bds.GetDecimal(m_row, (int)Columns.COMBO_GROUP_PRICEColumns.PrepCost);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region COMBO_GROUP_SUBSTITUTIONS

    /// <summary>
    /// A raw data record of COMBO_GROUP_SUBSTITUTIONS type.
    /// 
    /// Allows users to define which combo group substitutions are allowed.
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class COMBO_GROUP_SUBSTITUTIONS
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public COMBO_GROUP_SUBSTITUTIONS(BinaryDataSet bds, int row)
        {
            // Here the unique ID is 64-bit while both group columns are 32-bit. ComboGroup and
            // AlternateComboGroup are read with GetInt32 to match.
            m_bds = bds;
            // This record has no object number or name. It is purely a pairing of two group values
            // at a location.
            m_row = row;
        }

        /// <summary>COMBO_GROUP_SUBSTITUTIONS.COMBO_GROUP_SUBSTITUTION_ID (unique ID) </summary>
        public Int64 ComboGroupSubstitutionId => m_bds.GetInt64(m_row, (int)Columns.COMBO_GROUP_SUBSTITUTIONSColumns.ComboGroupSubstitutionId);

        /// <summary>COMBO_GROUP_SUBSTITUTIONS.COMBO_GROUP </summary>
        public Int32 ComboGroup => m_bds.GetInt32(m_row, (int)Columns.COMBO_GROUP_SUBSTITUTIONSColumns.ComboGroup);

        /// <summary>COMBO_GROUP_SUBSTITUTIONS.ALTERNATE_COMBO_GROUP </summary>
        public Int32 AlternateComboGroup => m_bds.GetInt32(m_row, (int)Columns.COMBO_GROUP_SUBSTITUTIONSColumns.AlternateComboGroup);

        /// <summary>COMBO_GROUP_SUBSTITUTIONS.LOC_REF </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.COMBO_GROUP_SUBSTITUTIONSColumns.HierStrucId);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region COMBO_SIDE

    /// <summary>
    /// A raw data record of COMBO_SIDE type.
    /// 
    /// Represents menu items that make up a Combo Group.
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class COMBO_SIDE
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public COMBO_SIDE(BinaryDataSet bds, int row)
        {
            // SideNumber and SideCount are 16-bit columns, read with GetInt16. Widening them to
            // Int32 in the property type would also require changing the getter call.
            m_bds = bds;
            // A side links upward to a combo via ComboID and sideways to a group via
            // ComboGroupObjNum.
            m_row = row;
        }

        /// <summary>COMBO_SIDE.COMBO_SIDE_ID (unique ID) </summary>
        public Int32 ComboSideID => m_bds.GetInt32(m_row, (int)Columns.COMBO_SIDEColumns.ComboSideId);

        /// <summary>COMBO_SIDE.LOC_REF (unique ID) </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.COMBO_SIDEColumns.HierStrucId);

        /// <summary>COMBO_SIDE.COMBO_ID </summary>
        public Int32 ComboID => m_bds.GetInt32(m_row, (int)Columns.COMBO_SIDEColumns.ComboId);

        /// <summary>COMBO_SIDE.SIDE_NUMBER </summary>
        public Int16 SideNumber => m_bds.GetInt16(m_row, (int)Columns.COMBO_SIDEColumns.SideNumber);

        /// <summary>COMBO_SIDE.CG_OBJ_NUM </summary>
        public Int32 ComboGroupObjNum => m_bds.GetInt32(m_row, (int)Columns.COMBO_SIDEColumns.CgObjNum);

        /// <summary>COMBO_SIDE.SIDE_COUNT </summary>
        public Int16 SideCount => m_bds.GetInt16(m_row, (int)Columns.COMBO_SIDEColumns.SideCount);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region COMPONENT

    /// <summary>
    /// A raw data record of COMPONENT type.
    /// 
    /// Represents a menu item that will display to guests as options on a component.
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class COMPONENT
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public COMPONENT(BinaryDataSet bds, int row)
        {
            // ObjectNumber is 64-bit on this table, unlike most others in this file where it is
            // 32-bit. Callers comparing object numbers across tables must allow for the wider
            // type.
            m_bds = bds;
            // DisplayName holds a reference ID read as Int64, not text. Resolving it to a string
            // happens outside this record.
            m_row = row;
        }

        /// <summary>COMPONENT.COMPONENT_ID (unique ID) </summary>
        public Int64 ComponentID => m_bds.GetInt64(m_row, (int)Columns.COMPONENTColumns.ComponentId);

        /// <summary>COMPONENT.LOC_REF (unique ID) </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.COMPONENTColumns.HierStrucId);

        /// <summary>COMPONENT.OBJ_NUM (unique ID) </summary>
        public Int64 ObjectNumber => m_bds.GetInt64(m_row, (int)Columns.COMPONENTColumns.ObjectNumber);

        /// <summary>COMPONENT.NAME_SDESC_REF (unique ID) </summary>
        public Int64 NameID => m_bds.GetInt64(m_row, (int)Columns.COMPONENTColumns.NameSdescRef);

        /// <summary>COMPONENT.PREP_TIME (unique ID) </summary>
        public Int32 PrepTime => m_bds.GetInt32(m_row, (int)Columns.COMPONENTColumns.PrepTime);

        /// <summary>COMPONENT.OPT_BITS </summary>
        public string OptionBits => m_bds.GetString(m_row, (int)Columns.COMPONENTColumns.OptBits);

        /// <summary>COMPONENT.PRINT_CLASS_OBJ_NUM </summary>
        public Int32 PrintClassObjNum => m_bds.GetInt32(m_row, (int)Columns.COMPONENTColumns.PrintClassObjNum);

        /// <summary>COMPONENT.DISPLAY_NAME_SDESC_REF </summary>
        public Int64 DisplayName => m_bds.GetInt64(m_row, (int)Columns.COMPONENTColumns.DisplayNameSdescRef);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region COMPONENT_CONDIMENT

    /// <summary>
    /// A raw data record of COMPONENT_CONDIMENT type.
    /// 
    /// Represents a component and a specific menu item to be used as a modifier on that component. 
    /// It also defines whether the menu item has a time based attribute associated with it.
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class COMPONENT_CONDIMENT
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public COMPONENT_CONDIMENT(BinaryDataSet bds, int row)
        {
            // ComponentObjNum is 64-bit so that it matches COMPONENT.ObjectNumber. MenuItemObjNum
            // stays 32-bit.
            m_bds = bds;
            // MenuItemDefSeqNum and MenuItemDefID are read separately. Nothing here ties them
            // together or checks that they agree.
            m_row = row;
        }

        /// <summary>COMPONENT_CONDIMENT.COMPONENT_CONDIMENT_ID (unique ID) </summary>
        public Int64 ComponentCondimentID => m_bds.GetInt64(m_row, (int)Columns.COMPONENT_CONDIMENTColumns.ComponentCondimentId);

        /// <summary>COMPONENT_CONDIMENT.LOC_REF (unique ID) </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.COMPONENT_CONDIMENTColumns.HierStrucId);

        /// <summary>COMPONENT_CONDIMENT.COMPONENT_OBJNUM </summary>
        public Int64 ComponentObjNum => m_bds.GetInt64(m_row, (int)Columns.COMPONENT_CONDIMENTColumns.ComponentObjnum);

        /// <summary>COMPONENT_CONDIMENT.MENU_ITEM_OBJ_NUM </summary>
        public Int32 MenuItemObjNum => m_bds.GetInt32(m_row, (int)Columns.COMPONENT_CONDIMENTColumns.MenuItemObjNum);

        /// <summary>COMPONENT_CONDIMENT.MENU_ITEM_DEF_SEQ_NUM </summary>
        public Int32 MenuItemDefSeqNum => m_bds.GetInt32(m_row, (int)Columns.COMPONENT_CONDIMENTColumns.MenuItemDefSeqNum);

        /// <summary>COMPONENT_CONDIMENT.MENU_ITEM_DEF_ID </summary>
        public Int64 MenuItemDefID => m_bds.GetInt64(m_row, (int)Columns.COMPONENT_CONDIMENTColumns.MenuItemDefId);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region CONDIMENT_SET

    /// <summary>
    /// A raw data record of CONDIMENT_SET type.
    /// 
    /// Represents the Condiment Sets defined in the enterprise.
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class CONDIMENT_SET
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public CONDIMENT_SET(BinaryDataSet bds, int row)
        {
            // This table has no option bits. The record carries only identity, location and name
            // reference.
            m_bds = bds;
            // The index is stored without checks. A record built from a stale index reads whatever
            // row now sits at that position.
            m_row = row;
        }

        /// <summary>CONDIMENT_SET.CONDIMENT_SET_ID (unique ID) </summary>
        public Int64 CondimentSetID => m_bds.GetInt64(m_row, (int)Columns.CONDIMENT_SETColumns.CondimentSetId);

        /// <summary>CONDIMENT_SET.OBJ_NUM </summary>
        public Int32 ObjectNumber => m_bds.GetInt32(m_row, (int)Columns.CONDIMENT_SETColumns.ObjectNumber);

        /// <summary>CONDIMENT_SET.LOC_REF </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.CONDIMENT_SETColumns.HierStrucId);

        /// <summary>CONDIMENT_SET.NAME_SDESC_REF </summary>
        public Int64 NameID => m_bds.GetInt64(m_row, (int)Columns.CONDIMENT_SETColumns.NameSdescRef);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region CONDIMENT_SET_CONDIMENT

    /// <summary>
    /// A raw data record of CONDIMENT_SET_CONDIMENT type.
    /// 
    /// Displays to users in a program name so that they know what menu items are associated with which condiment sets.
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class CONDIMENT_SET_CONDIMENT
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public CONDIMENT_SET_CONDIMENT(BinaryDataSet bds, int row)
        {
            // DefaultCount, PriceLevel, SortOrder and DefLevel are independent columns.
            // PriceLevel, SortOrder and DefLevel are 16-bit and read with GetInt16.
            m_bds = bds;
            // The link to the owning set is CondimentSetID, a 64-bit value matching
            // CONDIMENT_SET.CondimentSetID.
            m_row = row;
        }

        /// <summary>CONDIMENT_SET_CONDIMENT.CONDIMENT_SET_COND_ID (unique ID) </summary>
        public Int64 CondimentSetCondID => m_bds.GetInt64(m_row, (int)Columns.CONDIMENT_SET_CONDIMENTColumns.CondimentSetCondId);

        /// <summary>CONDIMENT_SET_CONDIMENT.OPT_BITS </summary>
        public string OptionBits => m_bds.GetString(m_row, (int)Columns.CONDIMENT_SET_CONDIMENTColumns.OptBits);

        /// <summary>CONDIMENT_SET_CONDIMENT.DEFAULT_COUNT </summary>
        public Int32 DefaultCount => m_bds.GetInt32(m_row, (int)Columns.CONDIMENT_SET_CONDIMENTColumns.DefaultCount);

        /// <summary>CONDIMENT_SET_CONDIMENT.PRICE_LEVEL </summary>
        public Int16 PriceLevel => m_bds.GetInt16(m_row, (int)Columns.CONDIMENT_SET_CONDIMENTColumns.PriceLevel);

        /// <summary>CONDIMENT_SET_CONDIMENT.SORT_ORDER </summary>
        public Int16 SortOrder => m_bds.GetInt16(m_row, (int)Columns.CONDIMENT_SET_CONDIMENTColumns.SortOrder);

        /// <summary>CONDIMENT_SET_CONDIMENT.LOC_REF </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.CONDIMENT_SET_CONDIMENTColumns.HierStrucId);

        /// <summary>CONDIMENT_SET_CONDIMENT.CONDIMENT_SET_ID </summary>
        public Int64 CondimentSetID => m_bds.GetInt64(m_row, (int)Columns.CONDIMENT_SET_CONDIMENTColumns.CondimentSetId);

        /// <summary>CONDIMENT_SET_CONDIMENT.DEF_LEVEL </summary>
        public Int16 DefLevel => m_bds.GetInt16(m_row, (int)Columns.CONDIMENT_SET_CONDIMENTColumns.DefLevel);

        /// <summary>CONDIMENT_SET_CONDIMENT.MI_MASTER_OBJ_NUM </summary>
        public Int32 MenuItemMasterObjNum => m_bds.GetInt32(m_row, (int)Columns.CONDIMENT_SET_CONDIMENTColumns.MiMasterObjNum);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region CONFIRM_PARAMETER

    /// <summary>
    /// A raw data record of CONFIRM_PARAMETER type.
    /// 
    /// Represents parameters that manage Pre-Authorization of transactions.
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class CONFIRM_PARAMETER
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public CONFIRM_PARAMETER(BinaryDataSet bds, int row)
        {
            // The day-count and time properties are plain integers as stored. No unit conversion
            // is done in this record, so any interpretation is left to the caller.
            m_bds = bds;
            // WorkstationReportsDefaultView is the only string column besides the option bits. All
            // the other settings are 32-bit integers.
            m_row = row;
        }

        /// <summary>CONFIRM_PARAMETER.CONFIRM_PARAM_ID (unique ID) </summary>
        public Int32 ConfirmParamID => m_bds.GetInt32(m_row, (int)Columns.CONFIRM_PARAMETERColumns.ConfirmParamId);

        /// <summary>CONFIRM_PARAMETER.LOC_REF (unique ID) </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.CONFIRM_PARAMETERColumns.HierStrucId);

        /// <summary>CONFIRM_PARAMETER.OPT_BITS </summary>
        public string OptionBits => m_bds.GetString(m_row, (int)Columns.CONFIRM_PARAMETERColumns.OptBits);

        /// <summary>CONFIRM_PARAMETER.MAX_GUEST </summary>
        public Int32 MaxGuest => m_bds.GetInt32(m_row, (int)Columns.CONFIRM_PARAMETERColumns.MaxGuest);

        /// <summary>CONFIRM_PARAMETER.MAX_CHECK_PRINTS </summary>
        public Int32 MaxCheckPrint => m_bds.GetInt32(m_row, (int)Columns.CONFIRM_PARAMETERColumns.MaxCheckPrints);

        /// <summary>CONFIRM_PARAMETER.POPUP_TIMEOUT </summary>
        public Int32 PopUpTimeout => m_bds.GetInt32(m_row, (int)Columns.CONFIRM_PARAMETERColumns.PopupTimeout);

        /// <summary>CONFIRM_PARAMETER.DAYS_ALLOW_ADJUST_CLSD_CHK </summary>
        public Int32 DaysAdjustClsdChk => m_bds.GetInt32(m_row, (int)Columns.CONFIRM_PARAMETERColumns.DaysAllowAdjustClsdChk);

        /// <summary>CONFIRM_PARAMETER.DAYS_ALLOW_REOPEN_CLSD_CHK </summary>
        public Int32 DaysReopenClsdChk => m_bds.GetInt32(m_row, (int)Columns.CONFIRM_PARAMETERColumns.DaysAllowReopenClsdChk);

        /// <summary>CONFIRM_PARAMETER.EMPLOYEE_LOCK_DURATION </summary>
        public Int32 EmpLockDuration => m_bds.GetInt32(m_row, (int)Columns.CONFIRM_PARAMETERColumns.EmployeeLockDuration);

        /// <summary>CONFIRM_PARAMETER.EMPLOYEE_LOCK_START_TIME </summary>
        public Int32 EmpLockSchStartTime => m_bds.GetInt32(m_row, (int)Columns.CONFIRM_PARAMETERColumns.EmployeeLockStartTime);

        /// <summary>CONFIRM_PARAMETER.WORKSTATION_REPORTS_DEFAULT_VIEW </summary>
        public string WorkstationReportsDefaultView => m_bds.GetString(m_row, (int)Columns.CONFIRM_PARAMETERColumns.WorkstationReportsDefaultView);

        /// <summary>CONFIRM_PARAMETER.HOLD_FIRE_WARNING_TIME </summary>
        public Int32 HoldFireWarningTime => m_bds.GetInt32(m_row, (int)Columns.CONFIRM_PARAMETERColumns.HoldFireWarningTime);

        /// <summary>CONFIRM_PARAMETER.DAYS_ALLOW_REPRINT_CLSD_CHK </summary>
        public Int32 DaysReprintClsdChk => m_bds.GetInt32(m_row, (int)Columns.CONFIRM_PARAMETERColumns.DaysAllowReprintClsdChk);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region CONTENT

    /// <summary>
    /// A raw data record of CONTENT type.
    /// 
    /// Represents a target for content. If the type of data that is 
    /// being updated can be read as a simple string, then store it here.
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class CONTENT
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public CONTENT(BinaryDataSet bds, int row)
        {
            // Name is read as a string directly, while DescriptionID is a reference ID. The two
            // columns are resolved differently by callers.
            m_bds = bds;
            // ContentDataID links to CONTENT_DATA through a 64-bit value, matching that table's
            // key width.
            m_row = row;
        }

        /// <summary>CONTENT.CONTENT_ID (unique ID) </summary>
        public Int64 ContentID => m_bds.GetInt64(m_row, (int)Columns.CONTENTColumns.ContentId);

        /// <summary>CONTENT.NAME </summary>
        public string Name => m_bds.GetString(m_row, (int)Columns.CONTENTColumns.Name);

        /// <summary>CONTENT.CONTENT_DATA_ID </summary>
        public Int64 ContentDataID => m_bds.GetInt64(m_row, (int)Columns.CONTENTColumns.ContentDataId);

        /// <summary>CONTENT.DESCRIPTION_SDESC_REF </summary>
        public Int64 DescriptionID => m_bds.GetInt64(m_row, (int)Columns.CONTENTColumns.DescriptionSdescRef);

        /// <summary>CONTENT.LOC_REF </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.CONTENTColumns.HierStrucId);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region CONTENT_DATA

    /// <summary>
    /// A raw data record of CONTENT_DATA type.
    /// 
    /// Represents individual units of content stored in the database for download.
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class CONTENT_DATA
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public CONTENT_DATA(BinaryDataSet bds, int row)
        {
            // DataBlob and EncConfiguration return byte arrays straight from the data set's
            // GetBytes. Whether the array is shared with the data set is decided there, not here.
            m_bds = bds;
            // Both Configuration and EncConfiguration exist as separate columns, with
            // EncryptionKeyID alongside. This record does not relate or process them and only
            // returns each as stored.
            m_row = row;
        }

        /// <summary>CONTENT_DATA.CONTENT_DATA_ID (unique ID) </summary>
        public Int64 ContentDataID => m_bds.GetInt64(m_row, (int)Columns.CONTENT_DATAColumns.ContentDataId);

        /// <summary>CONTENT_DATA.DATA_BLOB </summary>
        public byte[] DataBlob => m_bds.GetBytes(m_row, (int)Columns.CONTENT_DATAColumns.DataBlob);

        /// <summary>CONTENT_DATA.SOURCE </summary>
        public string Source => m_bds.GetString(m_row, (int)Columns.CONTENT_DATAColumns.Source);

        /// <summary>CONTENT_DATA.FILE_NAME_ORIGIN </summary>
        public string FileNameOrigin => m_bds.GetString(m_row, (int)Columns.CONTENT_DATAColumns.FileNameOrigin);

        /// <summary>CONTENT_DATA.CONTENT_TYPE_ID </summary>
        public Int32 ContentTypeID => m_bds.GetInt32(m_row, (int)Columns.CONTENT_DATAColumns.ContentTypeId);

        /// <summary>CONTENT_DATA.LOC_REF </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.CONTENT_DATAColumns.HierStrucId);

        /// <summary>CONTENT_DATA.WRITE_TO_DISK_FILE_NAME </summary>
        public string WriteToDiskFileName => m_bds.GetString(m_row, (int)Columns.CONTENT_DATAColumns.WriteToDiskFileName);

        /// <summary>CONTENT_DATA.CONFIGURATION </summary>
        public string Configuration => m_bds.GetString(m_row, (int)Columns.CONTENT_DATAColumns.Configuration);

        /// <summary>CONTENT_DATA.TARGET </summary>
        public string Target => m_bds.GetString(m_row, (int)Columns.CONTENT_DATAColumns.Target);

        /// <summary>CONTENT_DATA.DATA_TEXT </summary>
        public string DataText => m_bds.GetString(m_row, (int)Columns.CONTENT_DATAColumns.DataText);

        /// <summary>CONTENT_DATA.ENC_CONFIGURATION </summary>
        public byte[] EncConfiguration => m_bds.GetBytes(m_row, (int)Columns.CONTENT_DATAColumns.EncConfiguration);

        /// <summary>CONTENT_DATA.ENCRYPTION_KEY_ID </summary>
        public Int32 EncryptionKeyID => m_bds.GetInt32(m_row, (int)Columns.CONTENT_DATAColumns.EncryptionKeyId);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region CONTENT_GROUP

    /// <summary>
    /// A raw data record of CONTENT_GROUP type.
    /// 
    /// Represents a package of content used by the POS or Configurator. If any downloaded 
    /// content is inside of a group, this is always the resulting package downloaded.
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class CONTENT_GROUP
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public CONTENT_GROUP(BinaryDataSet bds, int row)
        {
            // Options is an integer column here, not the string option bits used by most other
            // tables in this file.
            m_bds = bds;
            // ContentGroupID is 32-bit, yet the data a group joins to is keyed by a 64-bit
            // ContentDataID, as the join record below shows.
            m_row = row;
        }

        /// <summary>CONTENT_GROUP.CONTENT_GROUP_ID (unique ID) </summary>
        public Int32 ContentGroupID => m_bds.GetInt32(m_row, (int)Columns.CONTENT_GROUPColumns.ContentGroupId);

        /// <summary>CONTENT_GROUP.LOC_REF (unique ID) </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.CONTENT_GROUPColumns.HierStrucId);

        /// <summary>CONTENT_GROUP.NAME </summary>
        public string Name => m_bds.GetString(m_row, (int)Columns.CONTENT_GROUPColumns.Name);

        /// <summary>CONTENT_GROUP.GROUP_TYPE </summary>
        public Int32 GroupType => m_bds.GetInt32(m_row, (int)Columns.CONTENT_GROUPColumns.GroupType);

        /// <summary>CONTENT_GROUP.DESCRIPTION </summary>
        public string Description => m_bds.GetString(m_row, (int)Columns.CONTENT_GROUPColumns.Description);

        /// <summary>CONTENT_GROUP.OWNER_SERVICE_ID </summary>
        public Int32 OwnerServiceID => m_bds.GetInt32(m_row, (int)Columns.CONTENT_GROUPColumns.OwnerServiceId);

        /// <summary>CONTENT_GROUP.DATA </summary>
        public string Data => m_bds.GetString(m_row, (int)Columns.CONTENT_GROUPColumns.Data);

        /// <summary>CONTENT_GROUP.OPTIONS </summary>
        public Int32 Options => m_bds.GetInt32(m_row, (int)Columns.CONTENT_GROUPColumns.Options);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region CONTENT_GROUP_DATA

    /// <summary>
    /// A raw data record of CONTENT_GROUP_DATA type.
    /// 
    /// Represents a join between groups and data. If the desired 
    /// content is join-able, add entries here.
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class CONTENT_GROUP_DATA
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public CONTENT_GROUP_DATA(BinaryDataSet bds, int row)
        {
            // This join record mixes widths: ContentGroupID is Int32 while ContentDataID is Int64.
            // Each getter must keep its own width.
            m_bds = bds;
            // A group linked to many data rows appears as many of these records, one per pair.
            m_row = row;
        }

        /// <summary>CONTENT_GROUP_DATA.CONTENT_GROUP_DATA_ID (unique ID) </summary>
        public Int32 ContentGroupDataID => m_bds.GetInt32(m_row, (int)Columns.CONTENT_GROUP_DATAColumns.ContentGroupDataId);

        /// <summary>CONTENT_GROUP_DATA.LOC_REF (unique ID) </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.CONTENT_GROUP_DATAColumns.HierStrucId);

        /// <summary>CONTENT_GROUP_DATA.CONTENT_GROUP_ID </summary>
        public Int32 ContentGroupID => m_bds.GetInt32(m_row, (int)Columns.CONTENT_GROUP_DATAColumns.ContentGroupId);

        /// <summary>CONTENT_GROUP_DATA.CONTENT_DATA_ID </summary>
        public Int64 ContentDataID => m_bds.GetInt64(m_row, (int)Columns.CONTENT_GROUP_DATAColumns.ContentDataId);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region CONTENT_TYPE

    /// <summary>
    /// A raw data record of CONTENT_TYPE type.
    /// 
    /// Represents a hierarchy level where content is to be downloaded to.
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class CONTENT_TYPE
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public CONTENT_TYPE(BinaryDataSet bds, int row)
        {
            // Every descriptive column here except NameID is a plain string. NameID alone is a
            // reference ID.
            m_bds = bds;
            // The row index is used unchanged on every property read.
            m_row = row;
        }

        /// <summary>CONTENT_TYPE.CONTENT_TYPE_ID (unique ID) </summary>
        public Int32 ContentTypeID => m_bds.GetInt32(m_row, (int)Columns.CONTENT_TYPEColumns.ContentTypeId);

        /// <summary>CONTENT_TYPE.DESCRIPTION </summary>
        public string Description => m_bds.GetString(m_row, (int)Columns.CONTENT_TYPEColumns.Description);

        /// <summary>CONTENT_TYPE.CONFIGURATION_TYPE </summary>
        public string ConfigurationType => m_bds.GetString(m_row, (int)Columns.CONTENT_TYPEColumns.ConfigurationType);

        /// <summary>CONTENT_TYPE.LOAD_TYPE </summary>
        public string LoadType => m_bds.GetString(m_row, (int)Columns.CONTENT_TYPEColumns.LoadType);

        /// <summary>CONTENT_TYPE.COMMENTS </summary>
        public string Comments => m_bds.GetString(m_row, (int)Columns.CONTENT_TYPEColumns.Comments);

        /// <summary>CONTENT_TYPE.SOURCE </summary>
        public string Source => m_bds.GetString(m_row, (int)Columns.CONTENT_TYPEColumns.Source);

        /// <summary>CONTENT_TYPE.NAME_SDESC_REF </summary>
        public Int64 NameID => m_bds.GetInt64(m_row, (int)Columns.CONTENT_TYPEColumns.NameSdescRef);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region CREDIT_DRIVER_INSTANCE

    /// <summary>
    /// A raw data record of CREDIT_DRIVER_INSTANCE type.
    /// 
    /// Corresponds to a credit device on a specific POS workstation. Credit devices enable transactions to be paid using a credit card.
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class CREDIT_DRIVER_INSTANCE
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public CREDIT_DRIVER_INSTANCE(BinaryDataSet bds, int row)
        {
            // ConfigInfo is returned as the raw string stored in the row. Any structure inside it
            // is parsed elsewhere.
            m_bds = bds;
            // CredDrvID links the instance to a driver, and ServiceID is stored separately. Both
            // are 32-bit.
            m_row = row;
        }

        /// <summary>CREDIT_DRIVER_INSTANCE.CRED_DRV_INST_ID (unique ID) </summary>
        public Int32 CredDrvInstID => m_bds.GetInt32(m_row, (int)Columns.CREDIT_DRIVER_INSTANCEColumns.CredDrvInstId);

        /// <summary>CREDIT_DRIVER_INSTANCE.LOC_REF (unique ID) </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.CREDIT_DRIVER_INSTANCEColumns.HierStrucId);

        /// <summary>CREDIT_DRIVER_INSTANCE.OBJ_NUM (unique ID) </summary>
        public Int32 ObjectNumber => m_bds.GetInt32(m_row, (int)Columns.CREDIT_DRIVER_INSTANCEColumns.ObjectNumber);

        /// <summary>CREDIT_DRIVER_INSTANCE.NAME_SDESC_REF </summary>
        public Int64 NameID => m_bds.GetInt64(m_row, (int)Columns.CREDIT_DRIVER_INSTANCEColumns.NameSdescRef);

        /// <summary>CREDIT_DRIVER_INSTANCE.CRED_DRV_ID </summary>
        public Int32 CredDrvID => m_bds.GetInt32(m_row, (int)Columns.CREDIT_DRIVER_INSTANCEColumns.CredDrvId);

        /// <summary>CREDIT_DRIVER_INSTANCE.CONFIG_INFO </summary>
        public string ConfigInfo => m_bds.GetString(m_row, (int)Columns.CREDIT_DRIVER_INSTANCEColumns.ConfigInfo);

        /// <summary>CREDIT_DRIVER_INSTANCE.SERVICE_ID </summary>
        public Int32 ServiceID => m_bds.GetInt32(m_row, (int)Columns.CREDIT_DRIVER_INSTANCEColumns.ServiceId);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region CREDIT_PARAMETER

    /// <summary>
    /// A raw data record of CREDIT_PARAMETER type.
    /// 
    /// Represents the parameters that define the credit devices, along with their configurable options.
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class CREDIT_PARAMETER
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public CREDIT_PARAMETER(BinaryDataSet bds, int row)
        {
            // MerchantConfigID and WorkstationID are plain 32-bit IDs. Nothing here resolves them
            // to other records.
            m_bds = bds;
            // SavedBatches is returned exactly as stored, and no range is enforced in this record.
            m_row = row;
        }

        /// <summary>CREDIT_PARAMETER.CREDIT_PARAM_ID (unique ID) </summary>
        public Int32 CredParamID => m_bds.GetInt32(m_row, (int)Columns.CREDIT_PARAMETERColumns.CreditParamId);

        /// <summary>CREDIT_PARAMETER.LOC_REF (unique ID) </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.CREDIT_PARAMETERColumns.HierStrucId);

        /// <summary>CREDIT_PARAMETER.OPT_BITS </summary>
        public string OptionBits => m_bds.GetString(m_row, (int)Columns.CREDIT_PARAMETERColumns.OptBits);

        /// <summary>CREDIT_PARAMETER.SAVED_BATCHES </summary>
        public Int32 SavedBatches => m_bds.GetInt32(m_row, (int)Columns.CREDIT_PARAMETERColumns.SavedBatches);

        /// <summary>CREDIT_PARAMETER.MERCHANT_CONFIG_ID </summary>
        public Int32 MerchantConfigID => m_bds.GetInt32(m_row, (int)Columns.CREDIT_PARAMETERColumns.MerchantConfigId);

        /// <summary>CREDIT_PARAMETER.WORKSTATION_ID </summary>
        public Int32 WorkstationID => m_bds.GetInt32(m_row, (int)Columns.CREDIT_PARAMETERColumns.WorkstationId);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region CURRENCY

    /// <summary>
    /// A raw data record of CURRENCY type.
    /// 
    /// Defines the detailed properties of alternative currencies that can be used for transactions. 
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class CURRENCY
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public CURRENCY(BinaryDataSet bds, int row)
        {
            // ScaleFactor, InsignificantDigits and SmallestAvailableBill are 16-bit columns read
            // with GetInt16. Any arithmetic on them happens outside this record.
            m_bds = bds;
            // Name, symbol and abbreviation are three separate reference IDs. Each must be
            // resolved on its own.
            m_row = row;
        }

        /// <summary>CURRENCY.CURRENCY_ID (unique ID) </summary>
        public Int32 CurrencyID => m_bds.GetInt32(m_row, (int)Columns.CURRENCYColumns.CurrencyId);

        /// <summary>CURRENCY.LOC_REF (unique ID) </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.CURRENCYColumns.HierStrucId);

        /// <summary>CURRENCY.NAME_SDESC_REF (unique ID) </summary>
        public Int64 NameID => m_bds.GetInt64(m_row, (int)Columns.CURRENCYColumns.NameSdescRef);

        /// <summary>CURRENCY.SYMBOL_SDESC_REF </summary>
        public Int64 SymbolID => m_bds.GetInt64(m_row, (int)Columns.CURRENCYColumns.SymbolSdescRef);

        /// <summary>CURRENCY.SCALE_FACTOR </summary>
        public Int16 ScaleFactor => m_bds.GetInt16(m_row, (int)Columns.CURRENCYColumns.ScaleFactor);

        /// <summary>CURRENCY.OPT_BITS </summary>
        public string OptionBits => m_bds.GetString(m_row, (int)Columns.CURRENCYColumns.OptBits);

        /// <summary>CURRENCY.OBJ_NUM </summary>
        public Int32 ObjectNumber => m_bds.GetInt32(m_row, (int)Columns.CURRENCYColumns.ObjectNumber);

        /// <summary>CURRENCY.INSIGNIFICANT_DIGITS </summary>
        public Int16 InsignificantDigits => m_bds.GetInt16(m_row, (int)Columns.CURRENCYColumns.InsignificantDigits);

        /// <summary>CURRENCY.SMALLEST_AVAILABLE_BILL </summary>
        public Int16 SmallestAvailableBill => m_bds.GetInt16(m_row, (int)Columns.CURRENCYColumns.SmallestAvailableBill);

        /// <summary>CURRENCY.ABBREVIATION_SDESC_REF </summary>
        public Int64 AbbreviationID => m_bds.GetInt64(m_row, (int)Columns.CURRENCYColumns.AbbreviationSdescRef);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region CURRENCY_CONVERSION

    /// <summary>
    /// A raw data record of CURRENCY_CONVERSION type.
    /// 
    /// Defines the exchange rate and source currency used in an alternate currency transaction. 
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class CURRENCY_CONVERSION
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public CURRENCY_CONVERSION(BinaryDataSet bds, int row)
        {
            // Rate is read as Decimal so that exchange rates keep exact decimal digits. For
            // example, a rate of 1.25 stays exactly 1.25, where a binary double would only
            // approximate many such values.
            m_bds = bds;
            // CurrencyID and DestCurrencyID name the two ends of the conversion. The record keeps
            // them as two columns and does not check that they differ.
            m_row = row;
        }

        /// <summary>CURRENCY_CONVERSION.CURR_CONV_ID (unique ID) </summary>
        public Int32 CurrConvID => m_bds.GetInt32(m_row, (int)Columns.CURRENCY_CONVERSIONColumns.CurrConvId);

        /// <summary>CURRENCY_CONVERSION.LOC_REF (unique ID) </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.CURRENCY_CONVERSIONColumns.HierStrucId);

        /// <summary>CURRENCY_CONVERSION.CURRENCY_ID </summary>
        public Int32 CurrencyID => m_bds.GetInt32(m_row, (int)Columns.CURRENCY_CONVERSIONColumns.CurrencyId);

        /// <summary>CURRENCY_CONVERSION.DEST_CURRENCY_ID </summary>
        public Int32 DestCurrencyID => m_bds.GetInt32(m_row, (int)Columns.CURRENCY_CONVERSIONColumns.DestCurrencyId);

        /// <summary>CURRENCY_CONVERSION.RATE </summary>
        public Decimal Rate => m_bds.GetDecimal(m_row, (int)Columns.CURRENCY_CONVERSIONColumns.Rate);

        /// <summary>CURRENCY_CONVERSION.OBJ_NUM </summary>
        public Int32 ObjectNumber => m_bds.GetInt32(m_row, (int)Columns.CURRENCY_CONVERSIONColumns.ObjectNumber);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region CURRENCY_INSTANCE

    /// <summary>
    /// A raw data record of CURRENCY_INSTANCE type.
    /// 
    /// Allows different Currency Tender configurations per Revenue Center or Workstation.
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class CURRENCY_INSTANCE
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public CURRENCY_INSTANCE(BinaryDataSet bds, int row)
        {
            // CurrInstIndex is a separate column from CurrInstID. The index is not derived from
            // the ID.
            m_bds = bds;
            // The stored index is used unchanged by every property.
            m_row = row;
        }

        /// <summary>CURRENCY_INSTANCE.CURR_INST_ID (unique ID) </summary>
        public Int32 CurrInstID => m_bds.GetInt32(m_row, (int)Columns.CURRENCY_INSTANCEColumns.CurrInstId);

        /// <summary>CURRENCY_INSTANCE.CURR_INST_INDEX </summary>
        public Int32 CurrInstIndex => m_bds.GetInt32(m_row, (int)Columns.CURRENCY_INSTANCEColumns.CurrInstIndex);

        /// <summary>CURRENCY_INSTANCE.LOC_REF (unique ID) </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.CURRENCY_INSTANCEColumns.HierStrucId);

        /// <summary>CURRENCY_INSTANCE.OPT_BITS </summary>
        public string OptionBits => m_bds.GetString(m_row, (int)Columns.CURRENCY_INSTANCEColumns.OptBits);

        /// <summary>CURRENCY_INSTANCE.CURRENCY_ID </summary>
        public Int32 CurrencyID => m_bds.GetInt32(m_row, (int)Columns.CURRENCY_INSTANCEColumns.CurrencyId);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region CURRENCY_PARAMETER

    /// <summary>
    /// A raw data record of CURRENCY_PARAMETER type.
    /// 
    /// Defines the options used to maintain alternate currencies, including the denomination.
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class CURRENCY_PARAMETER
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public CURRENCY_PARAMETER(BinaryDataSet bds, int row)
        {
            // CurrencyID and AlternateCurrencyID are both 32-bit and are read independently.
            m_bds = bds;
            m_row = row;
        }

        /// <summary>CURRENCY_PARAMETER.CURR_PARM_ID (unique ID) </summary>
        public Int32 CurrParamID => m_bds.GetInt32(m_row, (int)Columns.CURRENCY_PARAMETERColumns.CurrParmId);

        /// <summary>CURRENCY_PARAMETER.LOC_REF (unique ID) </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.CURRENCY_PARAMETERColumns.HierStrucId);

        /// <summary>CURRENCY_PARAMETER.OPT_BITS </summary>
        public string OptionBits => m_bds.GetString(m_row, (int)Columns.CURRENCY_PARAMETERColumns.OptBits);

        /// <summary>CURRENCY_PARAMETER.CURRENCY_ID </summary>
        public Int32 CurrencyID => m_bds.GetInt32(m_row, (int)Columns.CURRENCY_PARAMETERColumns.CurrencyId);

        /// <summary>CURRENCY_PARAMETER.ALT_CURRENCY_ID </summary>
        public Int32 AlternateCurrencyID => m_bds.GetInt32(m_row, (int)Columns.CURRENCY_PARAMETERColumns.AltCurrencyId);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region CUSTOM_REPORT
    
    /// <summary>
    /// A raw data record of CUSTOM_REPORT type.
    /// 
    /// Defines data and objects for a custom report. The data can then be exported, printed, viewed and summated.
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class CUSTOM_REPORT
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public CUSTOM_REPORT(BinaryDataSet bds, int row)
        {
            // Definition and Style are returned as whole strings. ContentDataID separately links
            // to a stored content row.
            m_bds = bds;
            // There is no option bits column on this table.
            m_row = row;
        }

        /// <summary>CUSTOM_REPORT.CUSTOM_REPORT_ID (unique ID) </summary>
        public Int32 CustomReportID => m_bds.GetInt32(m_row, (int)Columns.CUSTOM_REPORTColumns.CustomReportId);

        /// <summary>CUSTOM_REPORT.OBJ_NUM </summary>
        public Int32 ObjectNumber => m_bds.GetInt32(m_row, (int)Columns.CUSTOM_REPORTColumns.ObjectNumber);

        /// <summary>CUSTOM_REPORT.DEFINITION </summary>
        public string Definition => m_bds.GetString(m_row, (int)Columns.CUSTOM_REPORTColumns.Definition);

        /// <summary>CUSTOM_REPORT.STYLE </summary>
        public string Style => m_bds.GetString(m_row, (int)Columns.CUSTOM_REPORTColumns.Style);

        /// <summary>CUSTOM_REPORT.LOC_REF </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.CUSTOM_REPORTColumns.HierStrucId);

        /// <summary>CUSTOM_REPORT.NAME_SDESC_REF </summary>
        public Int64 NameID => m_bds.GetInt64(m_row, (int)Columns.CUSTOM_REPORTColumns.NameSdescRef);

        /// <summary>CUSTOM_REPORT.CONTENT_DATA_ID </summary>
        public Int64 ContentDataID => m_bds.GetInt64(m_row, (int)Columns.CUSTOM_REPORTColumns.ContentDataId);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region DEFAULT_HELP_SCREEN

    /// <summary>
    /// A raw data record of DEFAULT_HELP_SCREEN type.
    /// 
    /// Represents default online help that is shared across the POS application.
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class DEFAULT_HELP_SCREEN
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public DEFAULT_HELP_SCREEN(BinaryDataSet bds, int row)
        {
            // HlpScrnID is a second screen ID column, distinct from the record's own DefHlpScrnID
            // key.
            m_bds = bds;
            // The row index is stored without validation.
            m_row = row;
        }

        /// <summary>DEFAULT_HELP_SCREEN.DEF_HELP_SCREEN_ID (unique ID) </summary>
        public Int32 DefHlpScrnID => m_bds.GetInt32(m_row, (int)Columns.DEFAULT_HELP_SCREENColumns.DefaultHelpScreenId);

        /// <summary>DEFAULT_HELP_SCREEN.LOC_REF (unique ID) </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.DEFAULT_HELP_SCREENColumns.HierStrucId);

        /// <summary>DEFAULT_HELP_SCREEN.SCREEN_TYPE </summary>
        public Int32 ScreenType => m_bds.GetInt32(m_row, (int)Columns.DEFAULT_HELP_SCREENColumns.ScreenType);

        /// <summary>DEFAULT_HELP_SCREEN.HELP_SCREEN_ID </summary>
        public Int32 HlpScrnID => m_bds.GetInt32(m_row, (int)Columns.DEFAULT_HELP_SCREENColumns.HelpScreenId);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region DESCRIPTORS

    /// <summary>
    /// A raw data record of DESCRIPTORS type.
    /// 
    /// Allows differently formatted descriptions to be linked to the specified programmable item. 
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class DESCRIPTORS
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public DESCRIPTORS(BinaryDataSet bds, int row)
        {
            // DescType and LineNumber are both marked as unique ID columns in their summaries.
            // StringNumberID is a 64-bit reference.
            m_bds = bds;
            // Each property re-reads its column on every access, so repeated reads of the same
            // property can differ if the underlying data changes.
            m_row = row;
        }
        
        /// <summary>DESCRIPTORS.DESCRIPTOR_ID (unique ID) </summary>
        public Int32 DescriptorID => m_bds.GetInt32(m_row, (int)Columns.DESCRIPTORSColumns.DescriptorId);

        /// <summary>DESCRIPTORS.LOC_REF (unique ID) </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.DESCRIPTORSColumns.HierStrucId);

        /// <summary>DESCRIPTORS.DESC_TYPE (unique ID) </summary>
        public Int32 DescType => m_bds.GetInt32(m_row, (int)Columns.DESCRIPTORSColumns.DescType);

        /// <summary>DESCRIPTORS.LINE_NUMBER (unique ID) </summary>
        public Int32 LineNumber => m_bds.GetInt32(m_row, (int)Columns.DESCRIPTORSColumns.LineNumber);

        /// <summary>DESCRIPTORS.STRING_NUMBER_SDESC_REF (unique ID) </summary>
        public Int64 StringNumberID => m_bds.GetInt64(m_row, (int)Columns.DESCRIPTORSColumns.StringNumberSdescRef);

        /// <summary>DESCRIPTORS.OPT_BITS </summary>
        public string OptionBits => m_bds.GetString(m_row, (int)Columns.DESCRIPTORSColumns.OptBits);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion

    #region DINING_COURSE

    /// <summary>
    /// A raw data record of DINING_COURSE type.
    /// 
    /// Defines distinct dining meal segments that can be associated with a menu item.
    /// </summary>
    /// <remarks>This class is subject to modification and is not intended for external use.</remarks>
    internal class DINING_COURSE
    {
        /// <summary>Constructor</summary>
        /// <param name="bds">Binary data to read from</param>
        /// <param name="row">Index of row containing records</param>
        public DINING_COURSE(BinaryDataSet bds, int row)
        {
            // MinPrepTime, MaxPrepTime and InitialCourseMinPrepTime are independent columns. No
            // ordering between them is enforced here.
            m_bds = bds;
            // CourseColor and CourseIcon are integers as stored. CourseImageName is a string, so
            // an image can be referred to by name alone.
            m_row = row;
        }

        /// <summary>DINING_COURSE.DINING_COURSE_ID (unique ID) </summary>
        public Int32 DiningCourseID => m_bds.GetInt32(m_row, (int)Columns.DINING_COURSEColumns.DiningCourseId);

        /// <summary>DINING_COURSE.LOC_REF (unique ID) </summary>
        public Int64 HierStrucID => m_bds.GetInt64(m_row, (int)Columns.DINING_COURSEColumns.HierStrucId);

        /// <summary>DINING_COURSE.OBJ_NUM (unique ID) </summary>
        public Int32 ObjectNumber => m_bds.GetInt32(m_row, (int)Columns.DINING_COURSEColumns.ObjectNumber);

        /// <summary>DINING_COURSE.NAME_SDESC_REF (unique ID) </summary>
        public Int64 NameID => m_bds.GetInt64(m_row, (int)Columns.DINING_COURSEColumns.NameSdescRef);

        /// <summary>DINING_COURSE.MIN_PREP_TIME </summary>
        public Int32 MinPrepTime => m_bds.GetInt32(m_row, (int)Columns.DINING_COURSEColumns.MinPrepTime);

        /// <summary>DINING_COURSE.MAX_PREP_TIME </summary>
        public Int32 MaxPrepTime => m_bds.GetInt32(m_row, (int)Columns.DINING_COURSEColumns.MaxPrepTime);

        /// <summary>DINING_COURSE.COURSE_COLOR </summary>
        public Int32 CourseColor => m_bds.GetInt32(m_row, (int)Columns.DINING_COURSEColumns.CourseColor);

        /// <summary>DINING_COURSE.COURSE_ICON </summary>
        public Int32 CourseIcon => m_bds.GetInt32(m_row, (int)Columns.DINING_COURSEColumns.CourseIcon);

        /// <summary>DINING_COURSE.COURSE_IMAGE_NAME </summary>
        public string CourseImageName => m_bds.GetString(m_row, (int)Columns.DINING_COURSEColumns.CourseImageName);

        /// <summary>DINING_COURSE.INITIAL_COURSE_MIN_PREP_TIME </summary>
        public Int32 InitialCourseMinPrepTime => m_bds.GetInt32(m_row, (int)Columns.DINING_COURSEColumns.InitialCourseMinPrepTime);
        //-----------------

        /// <summary>Raw data block containing record(s)</summary>
        private BinaryDataSet m_bds;
        /// <summary>Index of row containing this record</summary>
        private int m_row;
    }
    #endregion
}
