// Recreated from the plug-in's calls: SalesService wrapper of the belmeTix DesktopPOS client library, not in the source.
using belmeTix.DesktopPOS.API.Client.SalesService;
using System.Collections.Generic;
using System.ServiceModel;

namespace belmeTix.DesktopPOS.API.Client
{
    /// <summary>
    /// Wraps sales service calls so that each public method builds its own client, opens it, makes
    /// one call and disposes it when the using block ends; no client is shared between calls.
    /// </summary>
    public class SalesAPI
    {
        public SalesServiceClient GetSalesServiceClient()
        {
            // The net.pipe scheme means a named-pipe endpoint on this machine; the binding comes
            // from Bindings.GetDefaultBinding.
            SalesServiceClient client =
                new SalesServiceClient(
                    Bindings.GetDefaultBinding(),
                    new EndpointAddress("net.pipe://localhost/belmeTix/Services/SalesService"));

            // The client is returned unopened, so the caller must open it and dispose of it.
            return client;
        }

        public Invoice GetInvoice(Context context, long invoiceNumber)
        {
            using (SalesServiceClient client = GetSalesServiceClient())
            {
                // The channel is opened explicitly so it is set up before the operation runs.
                client.Open();
                // Returning from inside the using block still disposes the client once the result
                // is produced.
                return client.GetInvoice(context, invoiceNumber);
            }
        }

        public bool LockInvoice(Context context, long invoiceNumber)
        {
            using (SalesServiceClient client = GetSalesServiceClient())
            {
                client.Open();
                // The bool result comes straight from the service, unchanged.
                return client.LockInvoice(context, invoiceNumber);
            }
        }

        public bool UnLockInvoice(Context context, long invoiceNumber)
        {
            using (SalesServiceClient client = GetSalesServiceClient())
            {
                client.Open();
                return client.UnLockInvoice(context, invoiceNumber);
            }
        }

        public Invoice ModifyItems(Context context, long invoiceNumber, List<LineItem> items)
        {
            using (SalesServiceClient client = GetSalesServiceClient())
            {
                client.Open();
                // Sends the whole item list for this invoice number and returns the Invoice the
                // service sends back.
                return client.ModifyItems(context, invoiceNumber, items);
            }
        }

        public bool EndInvoice(Context context, long invoiceNumber)
        {
            using (SalesServiceClient client = GetSalesServiceClient())
            {
                client.Open();
                return client.EndInvoice(context, invoiceNumber);
            }
        }
    }
}
