/*
 * Builds the option set that decides how check detail is filtered, sorted and consolidated for one
 * output target: display, journal, validation, endorsement, receipt, guest check, order device or
 * KDS. Each Set method writes the target Device and adjusts fields of the shared Sorting, Masking
 * and Consolidation objects in place; none of them resets fields it does not touch. Several inputs
 * must be assigned before the matching Set call: the View flags before SetForDisplay,
 * IsClosedCheckVoid before SetForReceipt or SetForGuestCheck. SetSorting decodes an integer sort
 * code into a sort type plus an optional set of consolidation switches.
 */
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore.DbRecords;
using System.Collections.Generic;


namespace Elmetor.PosCore.Checks
{
    /// <summary>
    /// Encapuslates various order detail sort, consolidation, masking options.
    /// </summary>
    public class SortAndConsolidateParameters
    {
        /// <summary>
        /// Output target; each Set method writes it, and order devices add their index to
        /// PL_ORDER_DEV_1.
        /// </summary>
        public EDevice Device;
        public int DiscountDebugMode;
        /// <summary>
        /// Taken from the order device's PrintCourseHeader, or forced true by any view mode chosen
        /// in SetForDisplay.
        /// </summary>
        public bool KDSCourseSorting;
        public bool IsForKds;
        public bool IsForOrderDevice;

        /// <summary>
        /// These view flags are only read by SetForDisplay, so they must be set before it runs;
        /// waste mode clears all five there.
        /// </summary>
        internal bool ViewBySeat { get; set; }
        internal bool ViewByCourse { get; set; }
        internal bool ViewByMajorGroup { get; set; }
        internal bool ViewByFamilyGroup { get; set; }
        internal bool AddDecorators { get; set; }
        internal bool ViewFireTimes { get; set; }
        
        // For order type filter
        internal List<RvcOrderType> OrderTypeList;
        internal RvcOrderType OrderType;

        // For Preperation Waste Set
        internal bool IsWasteActive;
        // IsForBelgium needs to be set when formatting orders.
        // Otherwise when applying tax to the items in a voided
        // order, tax is applied again.
        internal bool IsForBelgium;
        // This is for a self managing order device.  If the kitchen
        // video is not going to be able to display 'VOID, VOID, VOID'
        // when an order is void, it sets this flag to true and then
        // OrderDetail.ToTransferData() sets a flag to zero out all the
        // quantitities and amounts.
        internal bool HideDecorators;

        public bool IncludeComponent;
        
        // In the case of close check void, this flag would be
        // true so that we can render or print the void items
        // on the journal, receipt etc.
        internal bool IsClosedCheckVoid;

        public bool IsForJournal { get; set; }

        internal int CurrentLangId { get; set; }

        internal System.Globalization.CultureInfo CurrentCulture { get; set; }

        // The settings for this are in the guest check formatting database.
        internal bool SeatFilteringActive { get; set; }
        internal string SeatsInFilter { get; set; }

        /// <summary>
        /// The three option groups are created once per instance and changed in place by the Set
        /// methods, so calling two Set methods on one instance combines their settings.
        /// </summary>
        public SortParameters Sorting = new SortParameters();
        public SortMasking Masking = new SortMasking();
        public ConsolidateParameters Consolidation = new ConsolidateParameters();
        
        public void SetForDisplay(DbRevenueCenterParameter rvcParm,
            bool consolidate, bool sortConfigurableDetail, bool IsWaste)
        {
            // IsWasteActive is only ever switched on here, never off, so a later call with IsWaste
            // false leaves waste mode active.
            if (IsWaste == true)
                this.IsWasteActive = true;
            SetForDisplay(rvcParm, consolidate, sortConfigurableDetail);
        }
        /// <summary>
        /// Internal/public implementation to set the paramters which
        /// dictates how the order detail is rendered on the display device.
        /// </summary>
        public void SetForDisplay(DbRevenueCenterParameter rvcParm,
            bool consolidate, bool sortConfigurableDetail)
        {
            // Clearing the view flags in waste mode keeps both the consolidation override below
            // and the view branches at the end from running.
            if (this.IsWasteActive)
            {
                ViewBySeat = false;
                ViewByCourse = false;
                ViewFireTimes = false;
                ViewByMajorGroup = false;
                ViewByFamilyGroup = false;
            }

            // Seat, course and fire time views show lines individually, so consolidation is turned
            // off whatever the caller asked.
            if (ViewBySeat || ViewByCourse || ViewFireTimes)
            {
                consolidate = false;
            }

            Device = EDevice.PL_DISPLAY;

            // SetSorting may switch on Consolidate and ConsolidateCondiments for an odd sort code.
            // OverrideConsolidation then overwrites both with the caller's flag, so on the display
            // only SeatsMustMatch survives from the sort code.
            SetSorting(rvcParm.Format.ScreenSort);
            OverrideConsolidation(consolidate);

            // The format flag says whether the current round is sorted; this field holds the
            // opposite, whether only previous rounds are sorted.
            Sorting.SortPreviousRoundsOnly = !rvcParm.Format.SortCurrentRound;
            Sorting.SortCurrentRoundCondiments = rvcParm.Format.SortCurrentRoundCondiments;
            Sorting.PrefixPrintsOnCondimentLine = !rvcParm.Format.DisplayPrefixOnSeparateLine;

            Sorting.SortConfigurableDetail = sortConfigurableDetail;

            Masking.ExcludeCreditAuth = false;
            Masking.ExcludeVoidedItems = true;
            Masking.ExcludeContainers = true;
            Masking.ExcludePreviousRoundCondiments = rvcParm.Format.HideCond;

            Masking.ExcludeDiscountCoupons = false;

            Masking.ExcludePlaceholders = true;

            Consolidation.ConsolidateVoidsAndReturns = false;
            Consolidation.ConsolidateHoldAndFireMismatch = false;
            Consolidation.ConsolidateSameRoundOnly = true;
            // This overwrites the value SetSorting may have set, so matched-condiment
            // consolidation also follows the caller's flag.
            Consolidation.ConsolidateMenuItemsWithMatchedCondiments = consolidate;
            
            // The view branches replace the sort type taken from ScreenSort and are tested in
            // order, so seat view wins when several flags are set. Course view keeps NoSort and
            // depends on KDSCourseSorting alone.
            if (ViewBySeat == true)
            {
                Sorting.SortType = SortType.Seat;
                Sorting.SortPreviousRoundsOnly = false;
                KDSCourseSorting = true;
            }
            else if (ViewByCourse == true)
            {
                Sorting.SortType = SortType.NoSort;
                Sorting.SortPreviousRoundsOnly = false;
                KDSCourseSorting = true;
            }
            else if (ViewByMajorGroup == true)
            {
                Sorting.SortType = SortType.MajorGroup;
                Sorting.SortPreviousRoundsOnly = false;
                KDSCourseSorting = true;
            }
            else if (ViewByFamilyGroup == true)
            {
                Sorting.SortType = SortType.FamilyGroup;
                Sorting.SortPreviousRoundsOnly = false;
                KDSCourseSorting = true;
            }
        }

        /// <summary>
        /// SetSorting is not called here, so consolidation keeps whatever values it already has.
        /// </summary>
        public void SetForJournal(int startRound, int endRound)
        {
            this.Device = EDevice.PL_JOURNAL;
            this.Sorting.SortType = SortType.PrintGroup;
            this.Masking.StartRoundNumber = startRound;
            this.Masking.EndRoundNumber = endRound;
            this.Masking.IncludeCurrentRoundVoids = true;
        }

        public void SetForValidation(DbRevenueCenterParameter rvcParm)
        {
            this.Device = EDevice.PL_DISPLAY;
            this.Sorting.SortType = SortType.NoSort;
            this.Masking.IncludeCurrentRoundOnly = true;
            this.Masking.IncludeCurrentRoundVoids = true;
            this.Masking.IncludeValidationOnly = true;

            this.Masking.IncludeEmployeeMeal = rvcParm.Confirm.EmplMealVoucher;
            this.Masking.IncludeTaxExempt = rvcParm.Tax.PrintTxexVoucher;
            this.Masking.IncludeReturnValidation = rvcParm.Confirm.ValidMiRetn;

            // Voids are either printed as validations or dropped from the detail, never both.
            if (rvcParm.Confirm.ValidMiSvcVoids)
            {
                this.Masking.IncludeVoidValidation = true;
            }
            else
            {
                this.Masking.ExcludeVoidedItems = true;
            }

            // Only the master Consolidate switch is cleared; the other consolidation fields keep
            // their values.
            this.Consolidation.Consolidate = false;
        }

        public void SetForEndorsement(DbRevenueCenterParameter rvcParm)
        {
            this.Device = EDevice.PL_DISPLAY;
            this.Sorting.SortType = SortType.NoSort;
            this.Masking.ExcludeVoidedItems = true;
            this.Masking.IncludeCurrentRoundOnly = true;
            this.Masking.IncludeEndorsementOnly = true;

            this.Consolidation.Consolidate = false;
        }

        public void SetForReceipt(DbRevenueCenterParameter rvcParm, bool roundByRound)
        {
            this.Device = EDevice.PL_CUST_RCPT;

            SetForGuestCheckAndReceipt(rvcParm, rvcParm.Format.ReceiptSort, roundByRound);
        }
        public void SetForGuestCheck(DbRevenueCenterParameter rvcParm, bool roundByRound)
        {
            this.Device = EDevice.PL_GST_CHK;

            SetForGuestCheckAndReceipt(rvcParm, rvcParm.Format.CheckSort, roundByRound);
        }
        /// <summary>
        /// Shared by receipt and guest check; they differ only in the device and the sort code
        /// passed in.
        /// </summary>
        private void SetForGuestCheckAndReceipt(DbRevenueCenterParameter rvcParm, int sortType, bool roundByRound)
        {
            SetSorting(sortType);

            // Round by round output shows only the current round, with its voids; otherwise voided
            // items are dropped entirely.
            if (roundByRound)
            {
                Masking.IncludeCurrentRoundOnly = true;
                Masking.IncludeCurrentRoundVoids = true;
            }
            else
            {
                Masking.ExcludeVoidedItems = true;
            }

            Masking.ExcludeUnpricedComboMealSides = true;
            Masking.ExcludeUnpricedFixedPriceMealCourses = rvcParm.Format.NoCoursesOnChecks;

            Consolidation.RollupCondimentPrice = true;
            if (rvcParm.Format.ShowItemPrice)
            {
                Consolidation.CheckPriceLevels = true;
            }

            Consolidation.RollupComboMealPrice = true;

            Masking.IncludeVoidItemsOnGuestCheck = rvcParm.Format.GcPrintVvvVoidLine;

            // IsClosedCheckVoid must already be set; when it is false the closed-check void option
            // is forced off.
            if (IsClosedCheckVoid)
            {
                Masking.IncludeVoidItemsOnVoidedClosedCheck =
                    rvcParm.Format.VoidClosedCheckPrintFull;
            }
            else
            {
                Masking.IncludeVoidItemsOnVoidedClosedCheck = false;
            }
        }

        public void SetForOrderDevice(int deviceIndex, DbOrderDevice orderDevice, bool reprint)
        {
            // Adds the index to the first order device value, so index 0 gives PL_ORDER_DEV_1 and
            // index 2 the value two places after it.
            Device = EDevice.PL_ORDER_DEV_1 + deviceIndex;

            SetSorting(orderDevice.SortType);
            Sorting.CondimentsCanOverrideParentOutput = true;

            KDSCourseSorting = orderDevice.PrintCourseHeader;
            IsForKds = orderDevice.IsKds();
            IsForOrderDevice = true;


            Sorting.PrefixPrintsOnCondimentLine = !orderDevice.PrintPrefixOnSeparateLine;

            Masking.CheckHoldAndFireItems = true;

            // A printing type of 2 drops menu items without condiments, 3 drops those with
            // condiments, and any other value drops neither.
            Masking.ExcludeMenuItemsWithoutCondiments = orderDevice.MenuItemPrintingType == 2;
            Masking.ExcludeMenuItemsWithCondiments = orderDevice.MenuItemPrintingType == 3;
            // A reprint covers the whole check without voids and keeps fired items; a normal send
            // covers only the current round, with voids unless the device excludes them.
            if (reprint)
            {
                Masking.ExcludeVoidedItems = true;
                Masking.ExcludeFiredItems = false;
            }
            else
            {
                Masking.IncludeCurrentRoundOnly = true;
                Masking.IncludeCurrentRoundVoids = !orderDevice.ExcludeVoidedItems;
            }
            Masking.ExcludeAutomaticDiscounts = true;
            Masking.ExcludeReturns = true;
            

            // Consolidate is true here when the device's sort code was odd (see SetSorting) or
            // when the caller set it beforehand.
            if (Consolidation.Consolidate)
            {
                Consolidation.ConsolidateMenuItemsWithMatchedCondiments = true;
                Consolidation.ConsolidateMenuItemsWithMismatchedCondiments = true;
                if (orderDevice.ConsolidateCondimentsOnDifferentSeats)
                {
                    Consolidation.ConsolidateCondimentsOnDifferentSeats = false;
                }
                if (orderDevice.PrintComboFlag == true)
                {
                    Consolidation.DoNotConsolidateAlacarteAndComboMealItems = true;
                }

            }
        }

        internal void SetOrderTypeFilter(RvcOrderType orderType, List<RvcOrderType> orderTypeList)
        {
            OrderTypeList = orderTypeList;
            OrderType = orderType;
        }

        /// <summary>
        /// Same as an order device, but component detail is also included.
        /// </summary>
        public void SetForKds(int deviceIndex, DbOrderDevice orderDevice, bool reprint)
        {
            SetForOrderDevice(deviceIndex, orderDevice, reprint);

            IncludeComponent = true;
        }

        /// <summary>
        /// SetSorting is not called and no round mask is set, so the sort is always NoSort and
        /// round filtering keeps its existing values.
        /// </summary>
        public void SetForKdsDom(int deviceIndex, DbOrderDevice orderDevice, DbOrderDevice.DomType domType)
        {
            Device = EDevice.PL_ORDER_DEV_1 + deviceIndex;

            Sorting.CondimentsCanOverrideParentOutput = true;

            Masking.ExcludeVoidedItems = true;
            Masking.CheckHoldAndFireItems = orderDevice.IsNonDom;
            Masking.ExcludeReturns = true;

            Masking.ExcludeMenuItemsWithoutCondiments = orderDevice.MenuItemPrintingType == 2;
            Masking.ExcludeMenuItemsWithCondiments = orderDevice.MenuItemPrintingType == 3;

            IsForKds = orderDevice.IsKds();

            // DomOnNext output leaves out items that are not yet complete; other DOM types keep
            // them.
            if (domType == DbOrderDevice.DomType.DomOnNext)
            {
                Masking.ExcludeDomIncompleteItems = true;
            }

            Sorting.SortType = SortType.NoSort;

        }
        
        private void SetSorting(int sortType)
        {
            // Codes come in pairs per sort type. Code 3: (3+1)>>1 = 2, and 3 is odd, so sort type
            // value 2 with consolidation. Code 4: 5>>1 = 2, even, so the same sort type without
            // consolidation. Code 0 gives value 0.
            Sorting.SortType = (SortType)((sortType + 1) >> 1);
            if ((sortType & 1) != 0)
            {
                this.Consolidation.Consolidate = true;
                // Seats must match when consolidating unless the sort is by print group.
                this.Consolidation.SeatsMustMatch = Sorting.SortType != SortType.PrintGroup;
                this.Consolidation.ConsolidateCondiments = true;
                this.Consolidation.ConsolidateMenuItemsWithMatchedCondiments = true;
            }
        }

        /// <summary>
        /// Sets both switches to the flag, so it can switch consolidation off as well as on.
        /// </summary>
        private void OverrideConsolidation( bool consolidate)
        {
            this.Consolidation.Consolidate = consolidate;
            this.Consolidation.ConsolidateCondiments = consolidate;
        }
    }

}
