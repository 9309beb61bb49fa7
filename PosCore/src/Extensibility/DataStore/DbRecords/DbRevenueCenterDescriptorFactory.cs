/*
 * Assembles a DbRevenueCenterDescriptor for one hierarchy id by gathering every menu level, number
 * lookup, sales itemizer and descriptor record stored under that id. Each block fetches rows from
 * the DataStoreClient and passes them to the matching member's Initialize. Most of those calls
 * also pass result itself, so the member can refer back to its owning descriptor. Nothing here
 * throws when data is missing. List members are always initialized, even with an empty list.
 * Single-record descriptors are initialized only when a row is found, and otherwise keep whatever
 * the new DbRevenueCenterDescriptor gave them.
 */
using System;
using System.Collections.Generic;
using System.Data.EMEADataSource;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbRevenueCenterDescriptorFactory
    {
        // Creates a <see cref="DbRevenueCenterDescriptor"/> object for the given hierarchy id.
        internal static DbRevenueCenterDescriptor Create( DataStoreClient ds, long id, object source )
        {
            // The object is created first because most Initialize calls below receive it as their
            // parent.
            DbRevenueCenterDescriptor result = new DbRevenueCenterDescriptor();

            // Every lookup in this method uses the same id as its HierStrucID filter. In total
            // there are 48 separate data-store calls, and none of them shares results with
            // another.
            List<MAIN_MENU_LEVEL> mainMenuLevelList = ds.Find_MAIN_MENU_LEVEL_List_By_HierStrucID(id);
            // Menu levels are initialized with result as an argument. Nlus and SalesItemizers
            // below receive only the data store and their list.
            result.MainMenuLevels.Initialize(ds, result, mainMenuLevelList);

            List<SUB_MENU_LEVEL> subMenuLevelList = ds.Find_SUB_MENU_LEVEL_List_By_HierStrucID(id);
            result.SubMenuLevels.Initialize(ds, result, subMenuLevelList);

            List<NUMBER_LOOKUP> nluList = ds.Find_NUMBER_LOOKUP_List_By_HierStrucID(id);
            result.Nlus.Initialize(ds, nluList);

            List<SALES_ITEMIZER> salesItemizerList = ds.Find_SALES_ITEMIZER_List_By_HierStrucID(id);
            result.SalesItemizers.Initialize(ds, salesItemizerList);

            // Each descriptor group is selected by its DescriptorType, cast to Int32 for the
            // DescType argument. Every DescriptorType appears in exactly one block, so each member
            // gets its own rows.
            List<DESCRIPTORS> customerReceiptHeaderList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType(id, (Int32)DescriptorType.DescCustomerReceiptHeader);
            result.CustomerReceiptHeader.Initialize(ds, result, customerReceiptHeaderList);

            List<DESCRIPTORS> checkHeaderList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType(id, (Int32)DescriptorType.DescCheckHeader);
            result.CheckHeader.Initialize(ds, result, checkHeaderList);

            List<DESCRIPTORS> trainingHeaderList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType(id, (Int32)DescriptorType.DescTrainingHeader);
            result.TrainingHeader.Initialize(ds, result, trainingHeaderList);

            List<DESCRIPTORS> checkEndorsementList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType(id, (Int32)DescriptorType.DescCheckEndorsement);
            result.CheckEndorsement.Initialize(ds, result, checkEndorsementList);

            List<DESCRIPTORS> checkTrailerList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType(id, (Int32)DescriptorType.DescCheckTrailer);
            result.CheckTrailer.Initialize(ds, result, checkTrailerList);

            // This block follows the same pattern as the others: a list lookup by DescType whose
            // result goes straight to the member's Initialize. Whatever comes back, including an
            // empty list, is passed on.
            List<DESCRIPTORS> CanadianTaxTrailerList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType(id, (Int32)DescriptorType.DescCanadianCheckTrailer);
            result.CanadianTaxTrailer.Initialize(ds, result, CanadianTaxTrailerList);

            List<DESCRIPTORS> creditCardHeaderList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType(id, (Int32)DescriptorType.DescCreditCardHeader);
            result.CreditCardHeader.Initialize(ds, result, creditCardHeaderList);

            List<DESCRIPTORS> creditCardTrailerList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType(id, (Int32)DescriptorType.DescCreditCardTrailer);
            result.CreditCardTrailer.Initialize(ds, result, creditCardTrailerList);

            List<DESCRIPTORS> reasonTenderPickupList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType(id, (Int32)DescriptorType.DescReasonTenderPickup);
            result.ReasonTenderPickup.Initialize(ds, result, reasonTenderPickupList);

            List<DESCRIPTORS> reasonTenderLoanList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType(id, (Int32)DescriptorType.DescReasonTenderLoan);
            result.ReasonTenderLoan.Initialize(ds, result, reasonTenderLoanList);

            List<DESCRIPTORS> reasonTenderServiceList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType(id, (Int32)DescriptorType.DescReasonTenderService);
            result.ReasonTenderService.Initialize(ds, result, reasonTenderServiceList);

            List<DESCRIPTORS> reasonTenderPayList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType(id, (Int32)DescriptorType.DescReasonTenderPay);
            result.ReasonTenderPay.Initialize(ds, result, reasonTenderPayList);

            List<DESCRIPTORS> reasonDeliveryFailureList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType( id, (Int32)DescriptorType.DescReasonDeliveryFailure );
            result.ReasonDeliveryFailure.Initialize( ds, result, reasonDeliveryFailureList );

            // From here on, the single-record lookups return one DESCRIPTORS row or null rather
            // than a list.
            DESCRIPTORS subtotal = ds.Find_DESCRIPTORS_By_HierStrucID_DescType(id, (Int32)DescriptorType.DescSubtotal);
            // The null check is required because Initialize takes a single row. When no row is
            // stored, Subtotal is left untouched instead of being initialized with null.
            if (subtotal != null)
            {
                result.Subtotal.Initialize(ds, result, subtotal);
            }

            DESCRIPTORS tax = ds.Find_DESCRIPTORS_By_HierStrucID_DescType(id, (Int32)DescriptorType.DescTax);
            if (tax != null)
            {
                result.Tax.Initialize(ds, result, tax);
            }

            DESCRIPTORS other = ds.Find_DESCRIPTORS_By_HierStrucID_DescType(id, (Int32)DescriptorType.DescOther);
            if (other != null)
            {
                result.Other.Initialize(ds, result, other);
            }

            DESCRIPTORS payment = ds.Find_DESCRIPTORS_By_HierStrucID_DescType(id, (Int32)DescriptorType.DescPayment);
            if (payment != null)
            {
                result.Payment.Initialize(ds, result, payment);
            }

            DESCRIPTORS totalDue = ds.Find_DESCRIPTORS_By_HierStrucID_DescType(id, (Int32)DescriptorType.DescTotalDue);
            if ( totalDue != null)
            {
                result.TotalDue.Initialize(ds, result, totalDue);
            }

            DESCRIPTORS changeDue = ds.Find_DESCRIPTORS_By_HierStrucID_DescType(id, (Int32)DescriptorType.DescChangeDue);
            if (changeDue != null)
            {
                result.ChangeDue.Initialize(ds, result, changeDue);
            }

            DESCRIPTORS seat = ds.Find_DESCRIPTORS_By_HierStrucID_DescType(id, (Int32)DescriptorType.DescSeat);
            if (seat != null)
            {
                result.Seat.Initialize(ds, result, seat);
            }

            DESCRIPTORS shared = ds.Find_DESCRIPTORS_By_HierStrucID_DescType(id, (Int32)DescriptorType.DescShared);
            if (shared != null)
            {
                result.Shared.Initialize(ds, result, shared);
            }

            // AllSeats follows the same guarded pattern as Seat and Shared: it is initialized only
            // when a row exists.
            DESCRIPTORS alLSeats = ds.Find_DESCRIPTORS_By_HierStrucID_DescType(id, (Int32)DescriptorType.DescAllSeats );
            if (alLSeats != null)
            {
                result.AllSeats.Initialize(ds, result, alLSeats);
            }

            DESCRIPTORS thaiTIN = ds.Find_DESCRIPTORS_By_HierStrucID_DescType( id, ( Int32 )DescriptorType.DescThaiTIN );
            if ( thaiTIN != null )
            {
                result.ThaiTIN.Initialize( ds, result, thaiTIN );
            }

            DESCRIPTORS thaiRDNumber = ds.Find_DESCRIPTORS_By_HierStrucID_DescType( id, ( Int32 )DescriptorType.DescThaiRDNumber );
            if ( thaiRDNumber != null )
            {
                result.ThaiRDNumber.Initialize( ds, result, thaiRDNumber );
            }

            DESCRIPTORS nonTaxableSales = ds.Find_DESCRIPTORS_By_HierStrucID_DescType( id, ( Int32 )DescriptorType.DescNonTaxableSales );
            if ( nonTaxableSales != null )
            {
                result.NonTaxableSales.Initialize( ds, result, nonTaxableSales );
            }

            // The list and single-record blocks are mixed in this method; Discount and
            // AutoServiceCharge below return to the single-record, null-checked form.
            List<DESCRIPTORS> guestInfoPromptsList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType( id, ( Int32 )DescriptorType.DescGuestInfoPrompts );
            result.GuestInfoPrompts.Initialize( ds, result, guestInfoPromptsList );

            List<DESCRIPTORS> discountGroupList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType(id, (Int32)DescriptorType.DescDiscountGroup);
            result.DiscountGroup.Initialize( ds, result, discountGroupList );

            List<DESCRIPTORS> revenueCenterGroupList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType( id, ( Int32 )DescriptorType.DescRevenueCenterGroup );
            result.RevenueCenterGroup.Initialize( ds, result, revenueCenterGroupList );

            DESCRIPTORS discount = ds.Find_DESCRIPTORS_By_HierStrucID_DescType(id, (Int32)DescriptorType.DescDiscount);
            if (discount != null)
            {
                result.Discount.Initialize(ds, result, discount);
            }

            DESCRIPTORS autoServiceCharge = ds.Find_DESCRIPTORS_By_HierStrucID_DescType(id, (Int32)DescriptorType.DescAutoServiceCharge);
            if (autoServiceCharge != null)
            {
                result.AutoServiceCharge.Initialize(ds, result, autoServiceCharge);
            }
            // The remaining blocks are all list lookups and are initialized unconditionally, so
            // each of these members gets a possibly empty list.
            List<DESCRIPTORS> autofireCheckOfflineHeaderList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType(id, ( Int32 )DescriptorType.DescAutofireCheckOfflineHeader);
            result.AutofireCheckOfflineHeader.Initialize(ds, result, autofireCheckOfflineHeaderList);

            List<DESCRIPTORS> adjustStartingAmountList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType(id, ( Int32 )DescriptorType.DescAdjustStartingAmount);
            result.AdjustStartingAmount.Initialize(ds, result, adjustStartingAmountList);

            List<DESCRIPTORS> adjustCountList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType(id, ( Int32 )DescriptorType.DescAdjustCount);
            result.AdjustCount.Initialize(ds, result, adjustCountList);

            List<DESCRIPTORS> payInList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType(id, ( Int32 )DescriptorType.DescPayIn);
            result.PayIn.Initialize(ds, result, payInList);

            List<DESCRIPTORS> payOutList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType(id, ( Int32 )DescriptorType.DescPayOut);
            result.PayOut.Initialize(ds, result, payOutList);

            List<DESCRIPTORS> transferList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType(id, ( Int32 )DescriptorType.DescTransfer);
            result.Transfer.Initialize(ds, result, transferList);

            List<DESCRIPTORS> adjustCashDepositList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType(id, ( Int32 )DescriptorType.DescAdjustCashDeposit);
            result.AdjustCashDeposit.Initialize(ds, result, adjustCashDepositList);

            List<DESCRIPTORS> overShortList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType(id, ( Int32 )DescriptorType.DescOverShort);
            result.OverShort.Initialize(ds, result, overShortList);

            List<DESCRIPTORS> adjustBankDepositReferenceList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType(id, ( Int32 )DescriptorType.DescAdjustBankDepositReference);
            result.AdjustBankDepositReference.Initialize(ds, result, adjustBankDepositReferenceList);

            List<DESCRIPTORS> wasteHeaderList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType(id, ( Int32 )DescriptorType.DescWasteHeader);
            result.WasteHeader.Initialize(ds, result, wasteHeaderList);

            List<DESCRIPTORS> wasteTrailerList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType(id, ( Int32 )DescriptorType.DescWasteTrailer);
            result.WasteTrailer.Initialize(ds, result, wasteTrailerList);

            List<DESCRIPTORS> voidReturnWasteReasonList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType(id, ( Int32 )DescriptorType.DescVoidReturnWasteReason);
            result.VoidReturnWasteReason.Initialize(ds, result, voidReturnWasteReasonList);

            List<DESCRIPTORS> noSaleReasonList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType(id, ( Int32 )DescriptorType.DescNoSaleReason);
            result.NoSaleReason.Initialize(ds, result, noSaleReasonList);

            List<DESCRIPTORS> transctionCancelReasonList = ds.Find_DESCRIPTORS_List_By_HierStrucID_DescType(id, ( Int32 )DescriptorType.DescTransactionCancelReason);
            result.TransactionCancelReason.Initialize(ds, result, transctionCancelReasonList);

            // The descriptor is returned even if every lookup came back empty.
            return result;
        }

    }   // End of class DbRevenueCenterDescriptorFactory

}   // End of namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
