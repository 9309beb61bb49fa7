/*
 * Wraps the customer service so callers work with plain card numbers while the card number crosses
 * the pipe encrypted. Each call opens a new named-pipe client, uses it once and disposes it.
 */
using belmeTix.DesktopPOS.API.Client.CustomerService;
using belmeTix.Utilities.ExternalEncryption;
using System.ServiceModel;

namespace belmeTix.DesktopPOS.API.Client
{
    public class CustomerAPI
    {
        /// <summary>
        /// Returns a new client for the local customer endpoint that is not yet open; the caller
        /// must open it and dispose of it.
        /// </summary>
        public CustomerServiceClient GetCustomerServiceClient()
        {
            CustomerServiceClient client =
                new CustomerServiceClient(
                    Bindings.GetDefaultBinding(),
                    new EndpointAddress("net.pipe://localhost/belmeTix/Services/CustomerService"));
            return client;
        }

        /// <summary>
        /// Finds the record.
        /// </summary>
        /// <param name="customerNumber">The customer number.</param>
        public Customer FindRecord(string customerNumber)
        {
            CreditCardEncryption cce = new CreditCardEncryption();
            Customer output = new Customer();

            // By the time the finally block runs, "return output" has already fixed the returned
            // reference. Decrypting there therefore changes the same object the caller receives.
            // If the service returns null, decryption is skipped and null is returned.
            try
            {
                using (CustomerServiceClient client = GetCustomerServiceClient())
                {
                    client.Open();
                    output = client.FindRecord(customerNumber);
                    return output;
                }
            }
            finally
            {
                // Decrypt credit card
                if(output!=null)
                {
                    output.CreditCardNumber = cce.Decrypt(output.CreditCardNumber);
                }
            }
        }

        /// <summary>
        /// Updates the record.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="customer">The customer.</param>
        public bool UpdateRecord(MessageAction action, Customer customer)
        {
            // The card number is encrypted in place on the caller's own object and restored in the
            // finally block. After the call, whether it succeeded or threw,
            // customer.CreditCardNumber holds the plain value again. A null customer throws here,
            // before any service call.
            string originalCreditCardnbr = customer.CreditCardNumber;
            CreditCardEncryption cce = new CreditCardEncryption();

            // Encrypt credit card
            customer.CreditCardNumber = cce.Encrypt(originalCreditCardnbr);

            try
            {
                using (CustomerServiceClient client = GetCustomerServiceClient())
                {
                    client.Open();
                    return client.UpdateRecord(action, customer);
                }
            }
            finally
            {
                // Restore in case of error and caller does not want the record reloaded
                customer.CreditCardNumber = originalCreditCardnbr;
            }
        }
    }
}
