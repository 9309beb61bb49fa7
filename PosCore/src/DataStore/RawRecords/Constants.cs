/*
 * Keeps the table and column names that a data store read uses as string constants, so that every
 * reader spells each name the same way.
 */
namespace Elmetor.PosCore.DataStore.RawRecords
{
    /// <summary>
    /// Table and column names the data store client reads by, and the optional read-hook columns
    /// added to a read's sort list (empty: none configured).
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// These values are consts, so they are copied into each caller at compile time, and a
        /// caller keeps the value it was built with until it is rebuilt.
        /// </summary>
        public const string _DataStore_OnBeforeRead = "";
        public const string _DataStore_OnAfterRead = "";

        public const string COMBO_GROUP_DETAIL_PRICE_TABLENAME = "COMBO_GROUP_DETAIL_PRICE";
        public const string COMBO_GROUP_PRICE_TABLENAME = "COMBO_GROUP_PRICE";
        public const string CONDIMENT_SET_TABLENAME = "CONDIMENT_SET";
        public const string MENU_LEVEL_TABLENAME = "MENU_LEVEL";
        public const string REQUIRED_CONDIMENT_TABLENAME = "REQUIRED_CONDIMENT";

        /// <summary>
        /// Each column constant is prefixed with the name of its table constant; REQUIRED_CONDIMENT
        /// and COMBO_GROUP_PRICE each name two columns here.
        /// </summary>
        public const string COMBO_GROUP_DETAIL_PRICE_FIELDNAME_ComboGroupDetailPriceID = "ComboGroupDetailPriceID";
        public const string COMBO_GROUP_PRICE_FIELDNAME_ComboGroupPriceID = "ComboGroupPriceID";
        public const string COMBO_GROUP_PRICE_FIELDNAME_ComboSideID = "ComboSideID";
        public const string CONDIMENT_SET_FIELDNAME_CondimentSetID = "CondimentSetID";
        public const string MENU_LEVEL_FIELDNAME_MenuLevelID = "MenuLevelID";
        public const string REQUIRED_CONDIMENT_FIELDNAME_MenuItemClassID = "MenuItemClassID";
        public const string REQUIRED_CONDIMENT_FIELDNAME_ReqdCndmntID = "ReqdCndmntID";
    }
}
