/*
 * Wraps the local employee service. Each method creates a fresh named-pipe client, opens it, makes
 * one call and disposes it, so no connection outlives a call.
 */
using belmeTix.DesktopPOS.API.Client.EmployeeService;
using System.ServiceModel;

namespace belmeTix.DesktopPOS.API.Client
{
    public class EmployeeAPI
    {
        public EmployeeServiceClient GetEmployeeServiceClient()
        {
            EmployeeServiceClient client =
                new EmployeeServiceClient(
                    Bindings.GetDefaultBinding(),
                    new EndpointAddress("net.pipe://localhost/belmeTix/Services/EmployeeService"));
            return client;
        }

        public Employee GetCurrentUser()
        {
            using (EmployeeServiceClient client = GetEmployeeServiceClient())
            {
                client.Open();
                return client.GetCurrentUser();
            }
        }

        /// <summary>
        /// The credentials go to the service exactly as given, and the pipe binding's transport
        /// security encrypts them in transit.
        /// </summary>
        public Employee AuthenticateEmployee(string userName, string password)
        {
            using (EmployeeServiceClient client = GetEmployeeServiceClient())
            {
                client.Open();
                return client.AuthenticateEmployee(userName, password);
            }
        }
    }
}
