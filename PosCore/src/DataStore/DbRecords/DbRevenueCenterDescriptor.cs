/*
 * Gathers every menu level, number lookup, sales itemizer and descriptor row tied to one hierarchy
 * id into a single record. Create first runs all its queries: list finders for menu levels,
 * NUMBER_LOOKUP, SALES_ITEMIZER and multi-line descriptor groups, and a single-row finder for
 * descriptor types expected once. It then hands each result to the matching field's Initialize,
 * passing the record itself as owner to the menu level and descriptor collections. Each descriptor
 * field is tied to one DescType code. Single descriptors are initialized only when their row was
 * found.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// This table literally contains all descriptors for a rev center
    /// </summary>
    public class DbRevenueCenterDescriptor : DbRecordBase
    {
        #region referenced tables

        /// <summary>
        /// The main_menu_levels that are most closely associated with this Rev Center
        ///  but still fall into other hierachies
        /// </summary>
        public MenuLevelDefinitions MainMenuLevels = new MenuLevelDefinitions();
        /// <summary>
        /// Filled in Create from the SUB_MENU_LEVEL rows found for the id. Like MainMenuLevels, it
        /// gets this record as owner through Initialize.
        /// </summary>
        public MenuLevelDefinitions SubMenuLevels = new MenuLevelDefinitions();
        /// <summary>
        /// Filled from the NUMBER_LOOKUP rows for the id. Its Initialize takes no owner record,
        /// unlike the menu and descriptor collections.
        /// </summary>
        public NumberLookupList Nlus = new NumberLookupList();
        /// <summary>
        /// Filled from every SALES_ITEMIZER row for the id, also without an owner record.
        /// </summary>
        public SalesItemizerList SalesItemizers = new SalesItemizerList();

        //Customer Receipt Header Descriptors
        public Descriptors                      CustomerReceiptHeader = new Descriptors();

        //Check Printer Header Descriptors
        public Descriptors                      CheckHeader = new Descriptors();
        /// <summary>
        /// Loaded from descriptor type 3. CheckHeader above uses type 2, and CustomerReceiptHeader
        /// uses type 1.
        /// </summary>
        public Descriptors                      TrainingHeader = new Descriptors();
        /// <summary>
        /// Loaded from descriptor type 4.
        /// </summary>
        public Descriptors                      CheckEndorsement = new Descriptors();

        /// <summary>
        /// Loaded from descriptor type 5.
        /// </summary>
        public Descriptors                      CheckTrailer = new Descriptors();
        /// <summary>
        /// Loaded from descriptor type 6.
        /// </summary>
        public Descriptors                      CanadianTaxTrailer = new Descriptors();

        //Credit/Rebate Card Descriptors
        public Descriptors                      CreditCardHeader = new Descriptors();
        /// <summary>
        /// Loaded from type 8; CreditCardHeader above uses type 7.
        /// </summary>
        public Descriptors                      CreditCardTrailer = new Descriptors();

        /// <summary>
        /// The four tender reason lists use types 27 through 30 in declaration order; this one is
        /// type 27.
        /// </summary>
        public Descriptors                      ReasonTenderPickup = new Descriptors();
        /// <summary>
        /// Type 28.
        /// </summary>
        public Descriptors                      ReasonTenderLoan = new Descriptors();
        /// <summary>
        /// Type 29.
        /// </summary>
        public Descriptors                      ReasonTenderService = new Descriptors();
        /// <summary>
        /// Type 30.
        /// </summary>
        public Descriptors                      ReasonTenderPay = new Descriptors();

        /// <summary>
        /// The single descriptors from Subtotal to NonTaxableSales take types 9 to 20 in
        /// declaration order, each fetched by a single-row lookup. When no row exists, Initialize
        /// is skipped and the field stays as declared, since no instance is created for it here.
        /// </summary>
        public Descriptor                       Subtotal;
        /// <summary>
        /// Type 10; Subtotal above is type 9.
        /// </summary>
        public Descriptor                       Tax;
        public Descriptor                       Other;
        public Descriptor                       Payment;
        public Descriptor                       TotalDue;
        public Descriptor                       ChangeDue;
        /// <summary>
        /// Seat, Shared and AllSeats are types 15, 16 and 17.
        /// </summary>
        public Descriptor                       Seat;
        public Descriptor                       Shared;
        public Descriptor                       AllSeats;
        /// <summary>
        /// ThaiTIN and ThaiRDNumber are types 18 and 19, and NonTaxableSales is type 20.
        /// </summary>
        public Descriptor                       ThaiTIN;
        public Descriptor                       ThaiRDNumber;
        public Descriptor                       NonTaxableSales;

        /// <summary>
        /// This table literally contains all guest info prompts
        /// </summary>
        public Descriptors                      GuestInfoPrompts = new Descriptors();

        /// <summary>
        /// This table literally contains all discount group types
        /// </summary>
        public Descriptors                      DiscountGroup = new Descriptors();

        /// <summary>
        /// This table literally contains all revenue center group types
        /// </summary>
        public Descriptors                      RevenueCenterGroup = new Descriptors();

        /// <summary>
        /// GuestInfoPrompts, DiscountGroup and RevenueCenterGroup above are lists of types 21, 22
        /// and 23. Discount is single-row type 34 and AutoServiceCharge type 35; both are skipped
        /// when no row is found.
        /// </summary>
        public Descriptor                       Discount;
        public Descriptor                       AutoServiceCharge;

        //Cash Drawer / Total Posting Descriptors
        public Descriptors                      AutofireCheckOfflineHeader = new Descriptors();                      
        /// <summary>
        /// The posting descriptors from AutofireCheckOfflineHeader (type 37) to
        /// AdjustBankDepositReference (type 45) are lists numbered in declaration order, so this
        /// one is type 38.
        /// </summary>
        public Descriptors                      AdjustStartingAmount = new Descriptors();
        public Descriptors                      AdjustCount = new Descriptors();
        public Descriptors                      PayIn = new Descriptors();
        public Descriptors                      PayOut = new Descriptors();
        public Descriptors                      Transfer = new Descriptors();
        public Descriptors                      AdjustCashDeposit = new Descriptors();
        /// <summary>
        /// Type 44; AdjustCashDeposit above is 43 and AdjustBankDepositReference below is 45.
        /// </summary>
        public Descriptors                      OverShort = new Descriptors();
        public Descriptors                      AdjustBankDepositReference = new Descriptors();        

        /// <summary>
        /// WasteHeader uses type 46 and WasteTrailer type 47.
        /// </summary>
        public Descriptors                      WasteHeader = new Descriptors();
        public Descriptors                      WasteTrailer = new Descriptors();

        /// <summary>
        /// Loaded from descriptor type 48.
        /// </summary>
        public Descriptors                      VoidReturnWasteReason = new Descriptors();

        //Cashier Totals Report addition
        public Descriptors                      NoSaleReason = new Descriptors();
        /// <summary>
        /// NoSaleReason is type 49, this field type 50 and ReasonDeliveryFailure type 51.
        /// </summary>
        public Descriptors                      TransactionCancelReason = new Descriptors();
        public Descriptors                      ReasonDeliveryFailure = new Descriptors();

        #endregion

        /// <summary>
        /// Upper-cases args before each comparison, so matching ignores case. Returns true for
        /// MAIN_MENU_LEVEL, SUB_MENU_LEVEL, NUMBER_LOOKUP, SALES_ITEMIZER and DESCRIPTORS, the five
        /// raw tables Create queries, and false for anything else. A null args throws on the first
        /// ToUpper.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "MAIN_MENU_LEVEL") return true;

            if (args.ToUpper() == "SUB_MENU_LEVEL") return true;

            if (args.ToUpper() == "NUMBER_LOOKUP") return true;

            if (args.ToUpper() == "SALES_ITEMIZER") return true;

            // Every descriptor group comes from the single DESCRIPTORS table and is told apart
            // only by DescType, so this one name covers all of them.
            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            if (args.ToUpper() == "DESCRIPTORS") return true;

            // Reached only when no name above matched; for example "descriptor" without the final
            // S returns false.
            return false;
        }

        /// <summary>
        /// There is no source type check here, so this Create never raises PartNotFound itself.
        /// Every lookup is keyed by id, which is used as a HierStrucID.
        /// </summary>
        internal static DbRevenueCenterDescriptor Create(DataStoreClient ds,long id,object source)
        {
            DbRevenueCenterDescriptor record = new DbRevenueCenterDescriptor();

            // All queries run before any Initialize call. The menu level, NLU and itemizer lists
            // come from finders keyed only on the hierarchy id.
            List<MAIN_MENU_LEVEL> mmLevels = ds.                        Find_MAIN_MENU_LEVEL_List_By_HierStrucID                (id);
            List<SUB_MENU_LEVEL>  smlLevels = ds.                       Find_SUB_MENU_LEVEL_List_By_HierStrucID                 (id);
            List<NUMBER_LOOKUP> nlus = ds.                              Find_NUMBER_LOOKUP_List_By_HierStrucID                  (id);
            List<SALES_ITEMIZER> allSalesItemizers = ds.                Find_SALES_ITEMIZER_List_By_HierStrucID                 (id);

            // List finders take the hierarchy id and a DescType code, and the code decides which
            // field the rows end up in. For example, with id 7, the rows of hierarchy 7 with
            // DescType 2 become CheckHeader.
            List<DESCRIPTORS> customerReceiptHeader = ds.               Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 1);

            List<DESCRIPTORS> checkHeaders = ds.                        Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 2);
            List<DESCRIPTORS> trainingHeaders = ds.                     Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 3);
            List<DESCRIPTORS> checkEndorsements = ds.                   Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 4);
            List<DESCRIPTORS> checkTrailers = ds.                       Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 5);
            List<DESCRIPTORS> taxTrailers = ds.                         Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 6);
            List<DESCRIPTORS> cardHeaders = ds.                         Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 7);
            List<DESCRIPTORS> cardTrailers = ds.                        Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 8);
            List<DESCRIPTORS> tenderPickups = ds.                       Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 27);
            List<DESCRIPTORS> tenderLoans = ds.                         Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 28);
            List<DESCRIPTORS> tenderServices = ds.                      Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 29);
            List<DESCRIPTORS> tenderPays = ds.                          Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 30);

            // Single-row finders are used for descriptors expected once per hierarchy. Their
            // results are null-checked before use further down.
            DESCRIPTORS subtotal = ds.                                  Find_DESCRIPTORS_By_HierStrucID_DescType                (id, 9);
            DESCRIPTORS tax = ds.                                       Find_DESCRIPTORS_By_HierStrucID_DescType                (id, 10);
            DESCRIPTORS other = ds.                                     Find_DESCRIPTORS_By_HierStrucID_DescType                (id, 11);
            DESCRIPTORS payment = ds.                                   Find_DESCRIPTORS_By_HierStrucID_DescType                (id, 12);
            DESCRIPTORS totalDue = ds.                                  Find_DESCRIPTORS_By_HierStrucID_DescType                (id, 13);
            DESCRIPTORS changeDue = ds.                                 Find_DESCRIPTORS_By_HierStrucID_DescType                (id, 14);
            DESCRIPTORS seat = ds.                                      Find_DESCRIPTORS_By_HierStrucID_DescType                (id, 15);
            DESCRIPTORS shared = ds.                                    Find_DESCRIPTORS_By_HierStrucID_DescType                (id, 16);
            DESCRIPTORS allSeats = ds.                                  Find_DESCRIPTORS_By_HierStrucID_DescType                (id, 17);
            DESCRIPTORS thaiTIN = ds.                                   Find_DESCRIPTORS_By_HierStrucID_DescType                (id, 18);
            DESCRIPTORS thaiRDNumber = ds.                              Find_DESCRIPTORS_By_HierStrucID_DescType                (id, 19);
            DESCRIPTORS nonTaxableSales = ds.                           Find_DESCRIPTORS_By_HierStrucID_DescType                (id, 20);
            // Types 21 to 23 switch back to list finders. Types 34 and 35 after them are single
            // rows again.
            List<DESCRIPTORS> guestInfoPrompts = ds.                    Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 21);
            List<DESCRIPTORS> discountGroup = ds.                       Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 22);
            List<DESCRIPTORS> revenueCenterGroup = ds.                  Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 23);
            DESCRIPTORS discount = ds.                                  Find_DESCRIPTORS_By_HierStrucID_DescType                (id, 34);
            DESCRIPTORS autoServiceCharge = ds.                         Find_DESCRIPTORS_By_HierStrucID_DescType                (id, 35);

            // Types 37 through 51 are all list lookups.
            List<DESCRIPTORS> autofireCheckOfflineHeader = ds.          Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 37);            
            List<DESCRIPTORS> adjustStartingAmounts = ds.               Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 38);
            List<DESCRIPTORS> adjustCounts = ds.                        Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 39);
            List<DESCRIPTORS> payIns = ds.                              Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 40);
            List<DESCRIPTORS> payOuts = ds.                             Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 41);
            List<DESCRIPTORS> transfers = ds.                           Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 42);
            List<DESCRIPTORS> adjustCashDeposits = ds.                  Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 43);
            List<DESCRIPTORS> overShorts = ds.                          Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 44);
            List<DESCRIPTORS> adjustBankDeposits = ds.                  Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 45);

            List<DESCRIPTORS> wasteHeaders = ds.                        Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 46);
            List<DESCRIPTORS> wasteTrailers = ds.                       Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 47);

            List<DESCRIPTORS> voidReturnWasteReasons = ds.              Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 48);
            List<DESCRIPTORS> noSaleReasons = ds.                       Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 49);
            List<DESCRIPTORS> transactionCancelReasons = ds.            Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 50);
            List<DESCRIPTORS> reasonDeliveryFailures = ds.              Find_DESCRIPTORS_List_By_HierStrucID_DescType           (id, 51);

            // The menu level and descriptor collections receive record as an owner argument. NLUs
            // and itemizers get only the store and their rows.
            record.MainMenuLevels.Initialize                            (ds, record, mmLevels);
            record.SubMenuLevels.Initialize                             (ds, record, smlLevels);
            record.Nlus.Initialize                                      (ds, nlus);
            record.SalesItemizers.Initialize                            (ds, allSalesItemizers);

            // Each list group is initialized without a null check, with whatever its finder
            // returned.
            record.CustomerReceiptHeader.Initialize                     (ds, record, customerReceiptHeader);

            record.CheckHeader.Initialize                               (ds, record, checkHeaders);
            record.TrainingHeader.Initialize                            (ds, record, trainingHeaders);
            record.CheckEndorsement.Initialize                          (ds, record, checkEndorsements);
            record.CheckTrailer.Initialize                              (ds, record, checkTrailers);
            record.CanadianTaxTrailer.Initialize                        (ds, record, taxTrailers);
            record.CreditCardHeader.Initialize                          (ds, record, cardHeaders);
            record.CreditCardTrailer.Initialize                         (ds, record, cardTrailers);
            record.ReasonTenderPickup.Initialize                        (ds, record, tenderPickups);
            record.ReasonTenderLoan.Initialize                          (ds, record, tenderLoans);
            record.ReasonTenderService.Initialize                       (ds, record, tenderServices);
            record.ReasonTenderPay.Initialize                           (ds, record, tenderPays);

            // Each single descriptor is initialized only when its row was found. A null result
            // leaves the field untouched instead of passing null to Initialize.
            if (subtotal != null) record.Subtotal.Initialize            (ds, record, subtotal);
            if (tax != null) record.Tax.Initialize                      (ds, record, tax);
            if (other != null) record.Other.Initialize                  (ds, record, other);
            if (payment != null) record.Payment.Initialize              (ds, record, payment);
            if (totalDue != null) record.TotalDue.Initialize            (ds, record, totalDue);
            if (changeDue != null) record.ChangeDue.Initialize          (ds, record, changeDue);
            if (seat != null) record.Seat.Initialize                    (ds, record, seat);
            if (shared != null) record.Shared.Initialize                (ds, record, shared);
            if (allSeats != null) record.AllSeats.Initialize            (ds, record, allSeats);
            if (thaiTIN != null) record.ThaiTIN.Initialize              (ds, record, thaiTIN);                                  
            if (thaiRDNumber != null) record.ThaiRDNumber.Initialize    (ds, record, thaiRDNumber);                        
            if (nonTaxableSales != null) record.NonTaxableSales.Initialize(ds, record, nonTaxableSales);
            // Type 21 rows.
            record.GuestInfoPrompts.Initialize                          (ds, record, guestInfoPrompts);                        

            // Types 22 and 23 fill DiscountGroup and RevenueCenterGroup.
            record.DiscountGroup.Initialize                             (ds, record, discountGroup);
            record.RevenueCenterGroup.Initialize                        (ds, record, revenueCenterGroup);
                                   
            if (discount != null) record.Discount.Initialize            (ds, record, discount);                                
            // The same null guard as the other single descriptors, split over two lines.
            if (autoServiceCharge != null) 
                record.AutoServiceCharge.Initialize                     (ds, record, autoServiceCharge);                        
                    
            // Cash drawer and posting groups, types 37 through 45.
            record.AutofireCheckOfflineHeader.Initialize                (ds, record, autofireCheckOfflineHeader);
            record.AdjustStartingAmount.Initialize                      (ds, record, adjustStartingAmounts);
            record.AdjustCount.Initialize                               (ds, record, adjustCounts);
            record.PayIn.Initialize                                     (ds, record, payIns);
            record.PayOut.Initialize                                    (ds, record, payOuts);
            record.Transfer.Initialize                                  (ds, record, transfers);
            record.AdjustCashDeposit.Initialize                         (ds, record, adjustCashDeposits);
            record.OverShort.Initialize                                 (ds, record, overShorts);
            record.AdjustBankDepositReference.Initialize                (ds, record, adjustBankDeposits);

            // Waste header and trailer lists, types 46 and 47.
            record.WasteHeader.Initialize                               (ds, record, wasteHeaders);
            record.WasteTrailer.Initialize                              (ds, record, wasteTrailers);
                        
            // Reason lists for types 48 to 51.
            record.VoidReturnWasteReason.Initialize                     (ds, record, voidReturnWasteReasons);
            record.NoSaleReason.Initialize                              (ds, record, noSaleReasons);
            record.TransactionCancelReason.Initialize                   (ds, record, transactionCancelReasons);
            record.ReasonDeliveryFailure.Initialize                     (ds, record, reasonDeliveryFailures);

            // Returns the record populated from this single hierarchy id.
            return record;
        }
    }
}
