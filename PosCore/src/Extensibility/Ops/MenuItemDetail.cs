using System;
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;
using PosDB = Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.Ops
{
    /// <summary>
    ///     Provides information about a check detail item that is a menu item.
    /// </summary>
    [APIIgnoreClassAttribute]
    abstract public class MenuItemDetail : CheckDetailItem
    {
        /// <summary>
        ///     Gets the unique identifier for this item's cached data.
        /// </summary>
        public abstract Int32 MiDefMasterId { get; }

        /// <summary>
        ///     Gets the unique identifier for this menu item definition.
        /// </summary>
        public abstract Int64 MenuItemDefID { get; }

        /// <summary>
        ///     Gets the unique identifier for this menu item price definition.
        /// </summary>
        public abstract Int64 MenuItemPriceID { get; }

        /// <summary>
        ///     Gets the ID of the employee who authorized this item.
        /// </summary>
        public abstract Int64 AuthEmployeeID { get; }

        /// <summary>
        ///     Gets the unique identifier in the database of this menu item.
        /// </summary>
        public abstract Int32 MiObjNum { get; }

        /// <summary>
        ///     Gets the price of this unit of a menu item in the configured currency.
        /// </summary>
        public abstract decimal Price { get; set; }

        /// <summary>
        ///     Gets the order type for this item.
        /// </summary>
        public abstract OrdTypeID OrderTypeID { get; }

        /// <summary>
        ///     Gets the tax assessed on this item.
        /// </summary>
        public abstract DetailTaxData TaxData { get; }

        /// <summary>
        ///     Gets the string of '0' and '1' characters that indicate various properties
        ///     of this item.
        /// </summary>
        public abstract string OptionBits { get; }

        /// <summary>
        /// Each option flag reads one character of OptionBits by its zero-based position, and any
        /// character other than '0' counts as set. OptionBits must therefore be long enough for the
        /// highest index read, which is 49; a shorter string throws IndexOutOfRangeException, and a
        /// null string throws NullReferenceException. Positions 15 and 48 are not mapped to any
        /// property.
        /// </summary>
        public bool Open { get { return OptionBits[0] != '0'; } }
        public bool Cndmnt { get { return OptionBits[1] != '0'; } }
        public bool Negative { get { return OptionBits[2] != '0'; } }
        public bool IncSeat { get { return OptionBits[3] != '0'; } }
        public bool RefReqd { get { return OptionBits[4] != '0'; } }
        public bool ValdReqd { get { return OptionBits[5] != '0'; } }
        public bool AllowItmDsc { get { return OptionBits[6] != '0'; } }
        public bool AllowNonPriced { get { return OptionBits[7] != '0'; } }
        public bool OvrrdPrintGrp { get { return OptionBits[8] != '0'; } }
        public bool MapPriceToSublvl { get { return OptionBits[9] != '0'; } }
        public bool PostToCovers { get { return OptionBits[10] != '0'; } }
        public bool AutoSvc { get { return OptionBits[11] != '0'; } }
        public bool PriceOnOrdr { get { return OptionBits[12] != '0'; } }
        public bool DisableTransDtl { get { return OptionBits[13] != '0'; } }
        public bool WeighedItem { get { return OptionBits[14] != '0'; } }

        /// <summary>
        /// The sequence skips position 15 here, so the flags that follow resume at position 16.
        /// </summary>
        public bool Name1And2OnChk { get { return OptionBits[16] != '0'; } }
        public bool Name2OnReq { get { return OptionBits[17] != '0'; } }
        public bool Name2OnTs { get { return OptionBits[18] != '0'; } }
        public bool AmtEntry { get { return OptionBits[19] != '0'; } }
        public bool CndmntQty { get { return OptionBits[20] != '0'; } }
        public bool PrintCndmntSep { get { return OptionBits[21] != '0'; } }
        public bool ConsolCndmntPrice { get { return OptionBits[22] != '0'; } }
        public bool LdsItem { get { return OptionBits[23] != '0'; } }
        public bool RepeatLastRnd { get { return OptionBits[24] != '0'; } }
        public bool RepeatMainLvl { get { return OptionBits[25] != '0'; } }
        public bool RepeatSubLvl { get { return OptionBits[26] != '0'; } }
        public bool EnableMlvlPrefix { get { return OptionBits[27] != '0'; } }
        public bool EnableSlvlPrefix { get { return OptionBits[28] != '0'; } }
        public bool SortCndmntsByPg { get { return OptionBits[29] != '0'; } }
        public bool PromptForSeat { get { return OptionBits[30] != '0'; } }
        public bool Name2OnHht { get { return OptionBits[31] != '0'; } }
        public bool DontDownloadHht { get { return OptionBits[32] != '0'; } }
        public bool BeverageItem { get { return OptionBits[33] != '0'; } }
        public bool FixedPriceMeal { get { return OptionBits[34] != '0'; } }
        public bool RepeatCourseFree { get { return OptionBits[35] != '0'; } }
        public bool CourseParentPrtGrp { get { return OptionBits[36] != '0'; } }
        public bool ItemShareable { get { return OptionBits[37] != '0'; } }
        public bool DontAddToFAndB { get { return OptionBits[38] != '0'; } }
        public bool ConsolCoursePrice { get { return OptionBits[39] != '0'; } }
        public bool ConsolParentWCond { get { return OptionBits[40] != '0'; } }
        public bool ConsolIdentParents { get { return OptionBits[41] != '0'; } }
        public bool SendInChkdtlTmsMsg { get { return OptionBits[42] != '0'; } }
        public bool StoredValue { get { return OptionBits[43] != '0'; } }
        public bool KmsUseCourse { get { return OptionBits[44] != '0'; } }
        public bool OverideParentKdsCourse { get { return OptionBits[45] != '0'; } }
        public bool DontPrintOldPrice { get { return OptionBits[46] != '0'; } }
        public bool NonRevenue { get { return OptionBits[47] != '0'; } }
        /// <summary>
        /// This flag reads position 49, skipping 48, so OptionBits needs at least 50 characters for
        /// every property in this block to be readable.
        /// </summary>
        public bool IsAnonymousItem { get { return OptionBits[49] != '0'; } }

        /// <summary>
        ///     Gets the revenue center printer where this item will be printed.
        /// </summary>
        public abstract Int16 NluIndex { get; }

        /// <summary>
        ///     Gets the unique identifier for this menu item's printer definition.
        /// </summary>
        public abstract Int64 NluNumber { get; }

        /// <summary>
        ///     Gets the string of '0' and '1' characters that indicate various printing properties
        ///     of this item.
        /// </summary>
        public abstract string PrintOptionBits { get; }

        /// <summary>
        ///     Gets the unique zero-based identifier of the main menu level containing this item as captured when the item
        ///     was first sold.
        /// </summary>
        public abstract Int16 MainMenuLvlIndex { get; }

        /// <summary>
        /// Get the unique zero-based identifier of the sub menu level containing this item as captured when the item
        /// was first sold.
        /// </summary>
        public abstract Int16 SubMenuLvlIndex { get; }

        /// <summary>
        /// Gets the unique identifier for the itemizer assigned to this menu item.
        /// </summary>
        public abstract DscntItmzrID DscntItmzrID { get; }

        /// <summary>
        /// Gets the unique identifier for the itemizer assigned to this menu item.
        /// </summary>
        public abstract SvcChgItmzrID SvcChgItmzrID { get; }

        /// <summary>
        /// Gets the unique zero-based identifier of the sales itemizer containing this item as captured when the item
        /// was first sold.
        /// </summary>
        public abstract Int16 SlsItmzrIndex  { get; }

        /// <summary>
        /// Gets the printer group, which is an indicator that controls which printers can print this item.
        /// </summary>
        public abstract Int16 PrintGroup { get; }

        /// <summary>
        ///     Gets the privilege level of the override required to sell this item.
        /// </summary>
        public abstract Int32 PrivilegeLevel { get; }

        /// <summary>
        ///     Gets the recipe name text ID currently displayed on the item screen button.
        /// </summary>
        public abstract Int32 RecipeNameID { get; }

        /// <summary>
        ///     Gets the unique identifier for this item's KDS course.
        /// </summary>
        public abstract Int32 KdsCourseNum { get; }

        /// <summary>
        ///     Gets the unique identifier for this item's void reason.
        /// </summary>
        public abstract VoidReasonID VoidReasonID { get; }

        /// <summary>
        ///     Gets the cost of prepping this item in the configured currency.
        /// </summary>
        public abstract decimal PrepCost { get; }

        /// <summary>
        ///     Gets the surcharge. Only used by BIF actions.
        /// </summary>
        public abstract decimal Surcharge { get; }

        /// <summary>
        ///     Gets the weight amount of this item.
        /// </summary>
        public abstract decimal ItemWeight { get; }

        /// <summary>
        ///     Gets the tare amount of this item.
        /// </summary>
        public abstract decimal TareWeight { get; }

        /// <summary>
        ///     Gets the preparation time of this item.
        /// </summary>
        public abstract Int32 PrepTime { get; }

        /// <summary>
        /// Gets an array indicating whether or not the tax is
        /// applied by configured tax rate.
        /// </summary>
        public abstract Boolean[] TaxRates { get; }

        /// <summary>
        /// Gets the default count for this item.
        /// </summary>
        public abstract Int32 DefaultCount { get; }

        /// <summary>
        /// Gets whether this item has a manual discount applied.
        /// </summary>
        public abstract Boolean HasManualDiscount { get; }

        /// <summary>
        /// Gets whether this item has any discount applied.
        /// </summary>
        /// <remarks>
        /// This will return true if either this item has been discounted, or if it is the child
        /// of an item that was discounted.
        /// </remarks>
        public abstract Boolean HasAnyDiscount { get; }

        /// <summary>
        /// Gets an array of condiment menu item detail items associated with this menu item.
        /// </summary>
        public abstract ArrayAccessorEncapsulator<PosDB.DbMenuItemDetail, MenuItemDetail, PosDB.GuestCheck> Condiments { get; }

        /// <summary>
        /// Gets an array of combo side menu item detail items associated with this menu item.
        /// </summary>
        public abstract ArrayAccessorEncapsulator<PosDB.DbMenuItemDetail, MenuItemDetail, PosDB.GuestCheck> ComboSides { get; }

        /// <summary>
        /// Gets an array of fee (or commission) service charge items associated with this menu item.
        /// </summary>
        public abstract ArrayAccessorEncapsulator<PosDB.DbServiceChargeDetail, ServiceChargeDetail, PosDB.GuestCheck> Fees { get; }

        /// <summary>
        /// Gets the index of the family group assigned to this menu item.
        /// </summary>
        public abstract Int32 FamGrpObjNum { get; }

        /// <summary>
        /// Gets the index of the major  group assigned to this menu item.
        /// </summary>
        public abstract Int32 MajGrpObjNum { get; }

        /// <summary>
        /// Gets the zero-based array index for the service charge itemizer assigned to
        /// this menu item.
        /// </summary>
        public abstract Int16 SvcChgItmzrIndex { get; }

        /// <summary>
        /// Gets the zero-based array index for the discount itemizer assigned to
        /// this menu item.
        /// </summary>
        public abstract Int16 DscntItmzrIndex { get; }

        /// <summary>
        /// Gets or sets whether this menu item is not taxable.
        /// </summary>
        public abstract Boolean NonTaxable { get; set; }

        /// <summary>
        /// Gets the meal number of this combo meal menu item.
        /// </summary>
        public abstract Int16 ComboMealNumber { get; }

        /// <summary>
        /// Gets the meal side number of this combo meal side menu item.
        /// </summary>
        public abstract Int16 ComboMealSideNumber { get; }

        /// <summary>
        /// Gets the side prep cost of this combo meal side menu item.
        /// </summary>
        public abstract decimal ComboMealSidePrepCost { get; }

        /// <summary>
        ///     Gets the part of the total tax that is inclusive.
        /// </summary>
        /// <returns>The amount of the tax that is included in the menu item.</returns>
        public abstract decimal InclusiveTax { get; }

        /// <summary>
        /// Gets the alternate descriptor 2 text.
        /// </summary>
        public abstract string Name2 { get; }

        /// <summary>
        /// Gets the alternate descriptor 3 text.
        /// </summary>
        public abstract string Name3 { get; }

        /// <summary>
        /// Gets the receipt descriptor text.
        /// </summary>
        public abstract string LongDescriptor { get; }



        /// <summary>
        ///     Sets the tax rates assessed against this item's price according to a tax class.
        /// </summary>
        /// <param name="taxClass">The tax class definition to consider when assessing taxes.</param>
        public abstract void SetTaxRates(Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbTaxClass taxClass);

        /// <summary>
        ///     Sets the tax rates assessed against this item's price.
        ///     This method is left for backwards compatibility purposes and may be deprecated in future release.
        /// </summary>
        /// <param name="taxRates">The array of booleans indicating whether or not the rate should be applied.</param>
        public abstract void SetTaxRates(bool[] taxRates);

        /// <summary>
        ///     Causes a configured tax rate to be assessed on this item's price.  The
        ///     tax rate is identified by its one-based index. This method is left for backwards compatibility purposes
        ///     and may be deprecated in future release.
        /// </summary>
        /// <param name="oneBasedIndex">The configured tax rate identifier.</param>
        public abstract void SetTaxRate(int oneBasedIndex);

        /// <summary>
        ///     Causes a configured tax rate to be exempted from this item's price.  The
        ///     tax rate is identified by its one-based index. This method is left for backwards compatibility purposes
        ///     and may be deprecated in future release.
        /// </summary>
        /// <param name="oneBasedIndex">The configured tax rate identifier.</param>
        public abstract void ClearTaxRate(int oneBasedIndex);

        /// <summary>
        ///     Restores the original tax rates to their initial values.
        /// </summary>
        public abstract void RestoreTaxRates();

        /// <summary>
        /// The summary extends the base CheckDetailItem summary with menu item fields, keeping the
        /// same four-space indent and "\n" line ending. For a default item it shows DefaultCount
        /// next to IsDefault, which makes it easier to compare against SalesCount in the base part.
        /// </summary>
        public override string ToString()
        {
            return $"{base.ToString()}" +
                   $"    MiDefMasterId = {MiDefMasterId}\n" +
                   $"    MenuItemDefID = {MenuItemDefID}\n" +
                   $"    MenuItemPriceID = {MenuItemPriceID}\n" +
                   $"    IsDefault = {IsDefault}\n" +
                   $"    DefaultCount = {DefaultCount}\n";
        }
    }
}
