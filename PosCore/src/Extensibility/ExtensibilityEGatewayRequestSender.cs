using Elmetor.LES.EGateway;
using Elmetor.LES.EGateway.EGatewayClient;
using Elmetor.PosCore.DataStore;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;

#region NameSpace

namespace Elmetor.PosCore.Extensibility
{
    #region Class ExtensibilityEGatewayRequestSender

    /// <summary>
    ///     EGateway Request Sender
    /// </summary>
    public class ExtensibilityEGatewayRequestSender
    {
        /// <summary>
        /// Used only to look up the service URL for each request.
        /// </summary>
        private DataStoreClient _dsClient;

        public ExtensibilityEGatewayRequestSender(DataStoreClient dsClient)
        {
            _dsClient = dsClient;
        }
        /// <summary>
        ///     Sends Sync request to the EGateway Service passed as parameter.
        /// </summary>
        /// <param name="serviceID">Service Identification</param>
        /// <param name="dgIn">Input Datagram</param>
        /// <param name="dgOut">Output DataGram</param>
        /// <returns>Response from the Egateway Service</returns>
        public EGatewayDefs.EGatewayRC SendEGatewayRequest(int serviceID, NetDatagram dgIn, out NetDatagram dgOut)
        {
            // dgOut is null whenever no client is available.
            dgOut = null;
            ServiceID keyServiceID = new ServiceID(serviceID);
            // The client is resolved on every call from the service URL in the data store.
            EGatewayClientWS clientWS= EGatewayClientAccessor.GetClient(_dsClient.GetServiceUrl(keyServiceID), (long)serviceID);
            if (clientWS == null)
            {
                // A missing client is reported as a socket reset code rather than an exception.
                return EGatewayDefs.EGatewayRC.EG_SOCK_RSET;
            }

            return clientWS.SendSyncRequest(dgIn, out dgOut);
        }
    }
    #endregion
}

#endregion
