using belmeTix.DesktopPOS.API.Client.PaymentService;
using belmeTix.Utilities.ExternalEncryption;
using System.ServiceModel;

namespace belmeTix.DesktopPOS.API.Client
{
    /// <summary>
    /// Encrypts card data in the caller's request only while the service call runs, and hands back
    /// plain card numbers.
    /// </summary>
    public class PaymentAPI
    {
        public PaymentServiceClient GetPaymentServiceClient()
        {
            PaymentServiceClient client =
                new PaymentServiceClient(
                    Bindings.GetDefaultBinding(),
                    new EndpointAddress("net.pipe://localhost/belmeTix/Services/PaymentService"));

            return client;
        }

        /// <summary>
        /// The returned response has its CardNumber replaced with the plain number the caller
        /// supplied.
        /// </summary>
        public CreditCardPaymentProcessingResponse ProcessCreditCard(CreditCardRequest request)
        {
            // Preserve the card number for later use
            string originalCardnumber = request.CardNumber;
            string originalCardSwipe = request.CardSwipe;

            CreditCardEncryption cce = new CreditCardEncryption();
            // Number and swipe are encrypted separately, and both are restored in the finally
            // block.
            request.CardNumber = cce.Encrypt(originalCardnumber);
            request.CardSwipe = cce.Encrypt(originalCardSwipe);

            // Non-null placeholder, so the finally block can set CardNumber even if the call
            // throws before output is assigned.
            CreditCardPaymentProcessingResponse output = new CreditCardPaymentProcessingResponse();
            try
            {
                using (PaymentServiceClient client = GetPaymentServiceClient())
                {
                    client.Open();
                    output = client.ProcessCreditCard(request);
                    return output;
                }
            }
            finally
            {
                // Restore the card number in case the caller doesn't want to reload the record
                request.CardNumber = originalCardnumber;
                request.CardSwipe = originalCardSwipe;
                // Override the encrypted card returned with the orginal so the controller can accept it
                output.CardNumber = originalCardnumber;
            }
        }

        /// <summary>
        /// Same encrypt, call and restore sequence as ProcessCreditCard, with the invoice number
        /// passed through unchanged.
        /// </summary>
        public CreditCardPaymentProcessingResponse CompletePreAuth(CreditCardRequest request, long invoiceNumber)
        {
            // Preserve the card number for later use
            string originalCardnumber = request.CardNumber;
            string originalCardSwipe = request.CardSwipe;

            CreditCardEncryption cce = new CreditCardEncryption();
            request.CardNumber = cce.Encrypt(originalCardnumber);
            request.CardSwipe = cce.Encrypt(originalCardSwipe);

            // Non-null placeholder, so setting CardNumber in the finally block cannot fail when
            // the call throws first.
            CreditCardPaymentProcessingResponse output = new CreditCardPaymentProcessingResponse();
            try
            {
                using (PaymentServiceClient client = GetPaymentServiceClient())
                {
                    client.Open();
                    output = client.CompletePreAuth(request, invoiceNumber);
                    return output;
                }
            }
            finally
            {
                // Restore the card number in case the caller doesn't want to reload the record
                request.CardNumber = originalCardnumber;
                request.CardSwipe = originalCardSwipe;
                // Override the encrypted card returned with the orginal so the controller can accept it
                output.CardNumber = originalCardnumber;
            }
        }
    }
}
