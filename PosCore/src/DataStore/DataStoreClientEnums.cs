/*
 * Defines a struct holding a name and a value for data store arguments, and the descriptor type
 * numbers. Descriptor numbers count up from 1 to GiftReceiptTrailer, then continue at explicitly
 * set values from 34 upward.
 */
using System;
using System.Collections.Generic;
using Elmetor.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.DataStore
{
	/// <summary>
	/// Being a struct, each copy is independent; in a default instance both strings are null.
	/// </summary>
	public struct DataStoreArgument
	{
		public string Name;
		public string Value;
	}

	public enum DescriptorTypes
	{
        CustomerReceiptHeader = 1,
        CheckHeader,
        TrainingHeader,
        CheckEndorsement,
        CheckTrailer,
        CanadianTaxTrailer,
        CreditCardHeader,
        CreditCardTrailer,
        Subtotal,
        Tax,
        Other,
        Payment,
        TotalDue,
        ChangeDue,
        Seat,
        Shared,
        AllSeats,
        ThaiTIN,
        ThaiRDNumber,
        NonTaxableSales,
        GuestInfoPrompts,
        DiscountGroup,
        RevenueCenterGroup,
        AltCreditCardTrailer,
        BarcodeGiftReceiptHeader,
        BarcodeGiftReceiptTrailer,
        ReasonTenderPickup, // EGateway aware tender reasons
        ReasonTenderLoan,
        ReasonTenderService,
        ReasonTenderPay,
        /// <summary>
        /// Adding a member above this point would shift every implicit value that follows and
        /// change the stored numbers; the explicit values from 34 onward would stay as they are.
        /// </summary>
        GiftReceiptHeader,
        GiftReceiptTrailer,
        /// <summary>
        /// The implicit values end with GiftReceiptTrailer at 32, and 33 and 36 have no name, so a
        /// stored 33 or 36 casts to an unnamed value for which Enum.IsDefined returns false.
        /// </summary>
        Discount = 34,              // replaces *Hardcoded* DescriptorType #4
        AutoServiceCharge = 35,     // replaces *Hardcoded* DescriptorType #5
        AutofireCheckOfflineHeader = 37, // replaces *Hardcoded* DescriptorType #6
        AdjustStartingAmount = 38, //ItemType #1
        AdjustCount = 39, //ItemType #2
        PayIn = 40, //ItemType #3
        PayOut = 41, //ItemType #4
        Transfer = 42, //ItemType #5
        AdjustCashDeposit = 43, //ItemType #6
        OverShort = 44, //ItemType #7
        AdjustBankDepositReference = 45, //ItemType #8
        WasteHeader = 46, //ItemType #21
        WasteTrailer = 47, //ItemType #22
        VoidReturnWasteReason = 48, //ItemType #23
        NoSaleReason = 49,  //ItemType #34
        TransactionCancelReason = 50, // ItemType #35
        ReasonDeliveryFailure = 51,
    }	
}
