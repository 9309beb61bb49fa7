/*
 * Retrieves every table with its open invoices from the local table service, using a short-lived
 * named-pipe client.
 */
using belmeTix.DesktopPOS.API.Client.TableService;
using System.Collections.Generic;
using System.ServiceModel;

namespace belmeTix.DesktopPOS.API.Client
{
    public class TableAPI
    {
        public TableServiceClient GetTableServiceClient()
        {
            TableServiceClient client =
                new TableServiceClient(
                    Bindings.GetDefaultBinding(),
                    new EndpointAddress("net.pipe://localhost/belmeTix/Services/TableService"));

            return client;
        }

        public List<TableInfo> GetAllTablesAndOpenInvoices(Context context)
        {
            using (TableServiceClient client = GetTableServiceClient())
            {
                client.Open();
                // The service result is copied into a new List: a null result throws
                // ArgumentNullException here, and an empty result gives an empty list.
                return new List<TableInfo>(client.GetAllTablesAndOpenInvoices(context));
            }
        }
    }
}
