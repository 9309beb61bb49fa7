// Stand-in for the gateway database's service definition: the address parts of a service and its full URL.
using System;

namespace EGatewayDB.Services
{
    public partial class ServiceDefinition
    {
        public string FormFullUrl()
        {
            string path = String.IsNullOrEmpty(URL) ? "" : "/" + URL.TrimStart('/');
            return String.Format("{0}://{1}:{2}{3}", String.IsNullOrEmpty(Protocol) ? "http" : Protocol, HostName, Port, path);
        }
    }
}
