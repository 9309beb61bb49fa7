/*
 * Gathers the descriptor settings of one revenue center in one object: main and sub menu level
 * definitions, number lookups and sales itemizers. It also holds header, trailer and reason groups
 * as Descriptors, and single entries such as subtotal and tax as Descriptor. ReferencesFile
 * answers true for the menu level, lookup, itemizer and descriptor files, so one record spans
 * several tables. Unlike most records here, it has no id or hierarchy key fields of its own.
 */
#region

using CommonUtilities;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbRevenueCenterDescriptor : DbRecordBase
    {
        /// <summary>
        /// Main and sub menu levels share the MenuLevelDefinitions type but are separate instances.
        /// The MAIN_MENU_LEVEL and SUB_MENU_LEVEL names in ReferencesFile keep them apart.
        /// </summary>
        public MenuLevelDefinitions MainMenuLevels = new MenuLevelDefinitions(); // Face

        public MenuLevelDefinitions SubMenuLevels = new MenuLevelDefinitions(); // Face

        /// <summary>
        /// Nlus corresponds to NUMBER_LOOKUP in ReferencesFile and SalesItemizers to
        /// SALES_ITEMIZER; each starts as a new instance here.
        /// </summary>
        public NumberLookupList Nlus = new NumberLookupList(); // Face

        public SalesItemizerList SalesItemizers = new SalesItemizerList(); // Face

        /// <summary>
        /// Every Descriptors and Descriptor field is created at construction, so none is null on a
        /// new record. All of them fall under the single DESCRIPTORS name in ReferencesFile.
        /// </summary>
        public Descriptors CustomerReceiptHeader = new Descriptors(); // Link
        public Descriptors CheckHeader = new Descriptors(); // Link
        public Descriptors TrainingHeader = new Descriptors(); // Link
        public Descriptors CheckEndorsement = new Descriptors(); // Link
        public Descriptors CheckTrailer = new Descriptors(); // Link
        public Descriptors CanadianTaxTrailer = new Descriptors(); // Link
        public Descriptors CreditCardHeader = new Descriptors(); // Link
        public Descriptors CreditCardTrailer = new Descriptors(); // Link
        public Descriptors ReasonTenderPickup = new Descriptors(); // Link
        public Descriptors ReasonTenderLoan = new Descriptors(); // Link
        public Descriptors ReasonTenderService = new Descriptors(); // Link
        public Descriptors ReasonTenderPay = new Descriptors(); // Link
        public Descriptors ReasonDeliveryFailure = new Descriptors(); // Link

        /// <summary>
        /// The entries from here hold one Descriptor each, while the groups above and further below
        /// hold Descriptors.
        /// </summary>
        public Descriptor Subtotal = new Descriptor(); // Link

        public Descriptor Tax = new Descriptor(); // Link

        public Descriptor Other = new Descriptor(); // Link

        public Descriptor Payment = new Descriptor(); // Link

        public Descriptor TotalDue = new Descriptor(); // Link

        public Descriptor ChangeDue = new Descriptor(); // Link

        public Descriptor Seat = new Descriptor(); // Link

        public Descriptor Shared = new Descriptor(); // Link

        public Descriptor AllSeats = new Descriptor(); // Link

        public Descriptor ThaiTIN = new Descriptor(); // Link

        public Descriptor ThaiRDNumber = new Descriptor(); // Link

        public Descriptor NonTaxableSales = new Descriptor(); // Link

        public Descriptors GuestInfoPrompts = new Descriptors(); // Link

        public Descriptors DiscountGroup = new Descriptors(); // Link

        public Descriptors RevenueCenterGroup = new Descriptors(); // Link

        public Descriptor Discount = new Descriptor(); // Link

        public Descriptor AutoServiceCharge = new Descriptor(); // Link

        /// <summary>
        /// These groups follow the same pattern and are also covered by DESCRIPTORS.
        /// </summary>
        public Descriptors AutofireCheckOfflineHeader = new Descriptors(); // Link
        public Descriptors AdjustStartingAmount = new Descriptors(); // Link
        public Descriptors AdjustCount = new Descriptors(); // Link
        public Descriptors PayIn = new Descriptors(); // Link
        public Descriptors PayOut = new Descriptors(); // Link
        public Descriptors Transfer = new Descriptors(); // Link
        public Descriptors AdjustCashDeposit = new Descriptors(); // Link
        public Descriptors OverShort = new Descriptors(); // Link
        public Descriptors AdjustBankDepositReference = new Descriptors(); // Link
        public Descriptors WasteHeader = new Descriptors(); // Link
        public Descriptors WasteTrailer = new Descriptors(); // Link
        public Descriptors VoidReturnWasteReason = new Descriptors(); // Link
        public Descriptors NoSaleReason = new Descriptors(); // Link
        public Descriptors TransactionCancelReason = new Descriptors(); // Link

        // ReSharper disable once RedundantAssignment
        public static bool ReferencesFile(string args)
        {
            // Database files referenced by this record...
            if (args.ToUpper() == "MAIN_MENU_LEVEL")
            {
                // Reached when the upper-cased argument matches, so any letter case counts. A null
                // argument throws NullReferenceException at ToUpper instead of returning false.
                return true;
            }

            if (args.ToUpper() == "SUB_MENU_LEVEL")
            {
                return true;
            }

            if (args.ToUpper() == "NUMBER_LOOKUP")
            {
                return true;
            }

            if (args.ToUpper() == "SALES_ITEMIZER")
            {
                return true;
            }

            // A single DESCRIPTORS name stands for all the Descriptor and Descriptors fields. Any
            // other name, such as CONTENT, falls through to false.
            if (args.ToUpper() == "DESCRIPTORS")
            {
                return true;
            }

            return false;
        }
    }
}
