// Recreated from the plug-in's calls: CompanyInformationService wrapper of the belmeTix DesktopPOS client library, not in the source.
using belmeTix.DesktopPOS.API.Client.CompanyInformationService;
using System.ServiceModel;

namespace belmeTix.DesktopPOS.API.Client
{
    public class CompanyInformationAPI
    {
        public CompanyInformationServiceClient GetCompanyInformationServiceClient()
        {
            CompanyInformationServiceClient client =
                new CompanyInformationServiceClient(
                    Bindings.GetDefaultBinding(),
                    new EndpointAddress("net.pipe://localhost/belmeTix/Services/CompanyInformationService"));

            return client;
        }

        /// <summary>
        /// Fills in the name of the POS database and of the SQL Server instance that holds it.
        /// </summary>
        public void GetDBInfo(ref string dbName, ref string instanceName)
        {
            using (CompanyInformationServiceClient client = GetCompanyInformationServiceClient())
            {
                client.Open();
                client.GetDBInfo(ref dbName, ref instanceName);
            }
        }
    }
}
