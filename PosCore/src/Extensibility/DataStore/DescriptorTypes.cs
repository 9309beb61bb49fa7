/*
 * Numbers descriptor text kinds, grouped by blank lines into check and receipt text, gift receipt
 * text, tender reasons, cash entries, waste text and other reasons. Values run from 1 to 51, but
 * 33 and 36 have no member.
 */
namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Derived from Part #9160.021
    /// </summary>
    /// 
    public enum DescriptorTypes
	{
		CustomerReceiptHeader						= 1,
		CheckHeader									= 2,
		TrainingHeader								= 3,
		CheckEndorsement							= 4,
		CheckTrailer								= 5,
		CanadianTaxTrailer							= 6,
		CreditCardHeader							= 7,
		CreditCardTrailer							= 8,
		Subtotal									= 9,
		Tax											= 10,
		Other										= 11,
		Payment										= 12,
		TotalDue									= 13,
		ChangeDue									= 14,
		Seat										= 15,
		Shared										= 16,
		AllSeats									= 17,
		ThaiTIN										= 18,
		ThaiRDNumber								= 19,
		NonTaxableSales								= 20,
		GuestInfoPrompts							= 21,
		DiscountGroup								= 22,
		RevenueCenterGroup							= 23,
		AltCreditCardTrailer						= 24,

        BarcodeGiftReceiptHeader		            = 25,
        BarcodeGiftReceiptTrailer					= 26,

        ReasonTenderPickup							= 27,
        ReasonTenderLoan							= 28,
        ReasonTenderService    						= 29,
        ReasonTenderPay								= 30,

		GiftReceiptHeader							= 31,
        GiftReceiptTrailer							= 32,

		/// <summary>
		/// Discount starts at 34, skipping 33 after GiftReceiptTrailer at 32; casting 33 to this
		/// type gives a value Enum.IsDefined reports as false.
		/// </summary>
		Discount									= 34,
		AutoServiceCharge							= 35,

		/// <summary>
		/// Value 36 is skipped between AutoServiceCharge at 35 and this member at 37.
		/// </summary>
		AutofireCheckOfflineHeader					= 37,
		AdjustStartingAmount						= 38,
		AdjustCount									= 39,
		PayIn										= 40,
		PayOut										= 41,
		Transfer									= 42,
		AdjustCashDeposit							= 43,
		OverShort									= 44,
		AdjustBankDepositReference					= 45,

		WasteHeader									= 46,
		WasteTrailer								= 47,

		VoidReturnWasteReason						= 48,
		NoSaleReason								= 49,
		TransactionCancelReason						= 50,

		ReasonDeliveryFailure						= 51,
    }
}
