namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

    /// <summary>
    /// Creates DB Records from <see cref="RawRecords.MENU_ITEM_CLASS" />s, reading raw data files as necessary.  
    /// </summary>
    internal class DbMenuItemClassFactory
    {
        /// <summary>
        /// Create the DB Record, with all it's children, from a raw record and database reads as necessary.
        /// </summary>
        /// <param name="ds">
        /// The <see cref="DataStoreClient" /> associated with the current transaction.
        /// </param>
        /// <param name="menuItemClassID">
        /// The primary key for the MenuItemClass.
        /// </param>
        /// <param name="source">
        /// The raw database record if already read from the database, otherwise null.
        /// </param>
        /// <returns>
        /// An initialized <see cref="DbMenuItemClass" />, possibly with children.
        /// </returns>
        /// <exception cref="DataStoreFailedException">
        /// The raw recored is missing a required field, or one of the reads failed. 
        /// </exception>
        internal static DbMenuItemClass Create(DataStoreClient ds, int menuItemClassID, object source)
        {
            DbMenuItemClass dbMenuItemClass = new DbMenuItemClass();

            MENU_ITEM_CLASS menuItemClass = null;

            // A supplied MENU_ITEM_CLASS row bypasses the lookup; otherwise a missing row raises
            // PartNotFound.
            if (source is MENU_ITEM_CLASS)
            {
                menuItemClass = (MENU_ITEM_CLASS)source;
            }
            else if ((menuItemClass = ds.Find_MENU_ITEM_CLASS_By_MenuItemClassID(menuItemClassID)) == null)
            {
                string errorMessage = "'Find_MENU_ITEM_CLASS_By_MenuItemClassID( menuItemClassID )' called with " + menuItemClassID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, errorMessage, RawFileType.MENU_ITEM_CLASS);
            }

            dbMenuItemClass.MenuItemClassID = new DbKey.MenuItemClassID(menuItemClass.MenuItemClassID);
            dbMenuItemClass.HierStrucID = new DbKey.HierStrucID(menuItemClass.HierStrucID);
            dbMenuItemClass.ObjectNumber = menuItemClass.ObjectNumber;
            dbMenuItemClass.Name.Initialize(ds, menuItemClass.NameID);
            dbMenuItemClass.OptionBits = new Bits(menuItemClass.OptionBits);
            dbMenuItemClass.TransDfltMain = menuItemClass.TransDfltMain;
            dbMenuItemClass.TransDfltSub = menuItemClass.TransDfltSub;
            // The raw PrintOptionBits field is stored under the name DatabasePrintOptionBits.
            dbMenuItemClass.DatabasePrintOptionBits = new Bits(menuItemClass.PrintOptionBits);
            dbMenuItemClass.PrintGroup = menuItemClass.PrintGroup;
            dbMenuItemClass.PrivilegeGroup = menuItemClass.PrivilegeGroup;
            dbMenuItemClass.DscntItmzrIndex = menuItemClass.DscntItmzrIndex;
            dbMenuItemClass.SvcChgItmzrIndex = menuItemClass.SvcChgItmzrIndex;
            dbMenuItemClass.Halo = menuItemClass.Halo;
            // The integer casts to enums do not validate, so an out-of-range stored value becomes
            // an undefined enum value rather than an error.
            dbMenuItemClass.CondimentOrderingType = (CondimentOrderingType)menuItemClass.CondimentOrderingType;
            dbMenuItemClass.TaxClassObjNum = menuItemClass.TaxClassObjNum;
            dbMenuItemClass.SlsItmzrIndex = menuItemClass.SlsItmzrIndex;
            dbMenuItemClass.MainMenuLvlIndex = menuItemClass.MainMenuLvlIndex;
            dbMenuItemClass.SubMenuLvlIndex = menuItemClass.SubMenuLvlIndex;
            dbMenuItemClass.DefaultMasterGroupObjNum = menuItemClass.DefaultMasterGroupObjNum;
            dbMenuItemClass.CountEntryType = (CountEntryType)menuItemClass.CountEntryType;
            dbMenuItemClass.CountDisplayType = (CountDisplayType)menuItemClass.CountDisplayType;
            dbMenuItemClass.PricingCalculation = (PricingCalculation)menuItemClass.PricingCalculation;
            // The three condiment masks are wrapped as bit flags, one bit per condiment group,
            // rather than copied as plain numbers.
            dbMenuItemClass.MemberOfCondiments = new Bits(menuItemClass.MemberOfCondiments);
            dbMenuItemClass.RequiredCondiments = new Bits(menuItemClass.RequiredCondiments);
            dbMenuItemClass.AllowedCondiments = new Bits(menuItemClass.AllowedCondiments);
            dbMenuItemClass.RoutingGroupObjNum = menuItemClass.RoutingGroupObjNum;
            dbMenuItemClass.KdsCourseNum = menuItemClass.KdsCourseNum;
            dbMenuItemClass.PrintClassObjNum = menuItemClass.PrintClassObjNum;
            dbMenuItemClass.NextPage = menuItemClass.NextPage;
            dbMenuItemClass.NextPanel = menuItemClass.NextPanel;
            dbMenuItemClass.CondimentPrefixType = menuItemClass.CondimentPrefixType;
            dbMenuItemClass.DefaultOrderTypeIndex = menuItemClass.DefaultOrderTypeIndex;
            dbMenuItemClass.KdsHighlightSchemeObjNum = menuItemClass.KdsHighlightSchemeObjNum;
            dbMenuItemClass.MaxRefillCount = menuItemClass.MaxRefillCount;
            // This is a second string read besides Name, so two name lookups are made for every
            // menu item class.
            dbMenuItemClass.RefillDescriptor.Initialize(ds, menuItemClass.RefillDescriptorID);
            // Related objects from here on are kept as object numbers only and are not loaded.
            dbMenuItemClass.PopupCondOrderPageObjNum = menuItemClass.PopupCondOrderPageObjNum;
            dbMenuItemClass.PopupCondEditPageObjNum = menuItemClass.PopupCondEditPageObjNum;
            dbMenuItemClass.ServiceChargeGroupObjNum = menuItemClass.ServiceChargeGroupObjNum;

            return dbMenuItemClass;
        }
    }
}
