// Stand-in for the gateway database's service definition: the address parts of a service and its full URL.
using System;

namespace EGatewayDB.Services
{
    public partial class ServiceDefinition
    {
        public string FormFullUrl()
        {
            return FormFullUrl(true);
        }

        /// <summary>The URL on this definition's host; the path (URL) is appended when asked.</summary>
        public string FormFullUrl(bool withPath)
        {
            return FormUrl(HostName, withPath);
        }

        /// <summary>The URL on the given host, with this definition's protocol, port and path.</summary>
        public string FormFullUrl(string hostName)
        {
            return FormUrl(hostName, true);
        }

        /// <summary>The URL on the given host; when that host is the comparison host (the same machine), on localhost.</summary>
        public string FormFullUrl(string hostName, string comparisonHostName)
        {
            return FormUrl(String.Equals(hostName, comparisonHostName, StringComparison.OrdinalIgnoreCase) ? "localhost" : hostName, true);
        }

        private string FormUrl(string hostName, bool withPath)
        {
            string path = !withPath || String.IsNullOrEmpty(URL) ? "" : "/" + URL.TrimStart('/');
            string port = Port > 0 ? ":" + Port : "";
            return String.Format("{0}://{1}{2}{3}", String.IsNullOrEmpty(Protocol) ? "http" : Protocol, hostName, port, path);
        }
    }
}
