/*
 * Names the entries of the chit-text section; values are implicit, from Provider at 0 to
 * TotalItemCount at 22, each one higher than the member before it.
 */
namespace Elmetor.Ops.PosCoreText
{
    /// <summary>
    /// IDs of the DTOChitText Ops Text section.
    /// </summary>
    public enum EDTOChitTextIds
    {
        Provider,
        CourierName,
        CourierPhone,
        QuotedTime,
        EstimatedPickupTime,
        EstimatedDeliveryTime,
        ItemCount,
        Payment,
        OrderNotes,
        Minutes,
        Overriden,
        CashIntendedPayment,
        CreditIntendedPayment,
        Auth,
        CashOnDelivery,
        FormatQuoteTimeMins,
        PaidInFull,
        PaymentMethod,
        ProviderName,
        QuoteTime,
        Reprint,
        Token,
        /// <summary>
        /// The trailing comma is allowed and adds no member.
        /// </summary>
        TotalItemCount,
    }
}
