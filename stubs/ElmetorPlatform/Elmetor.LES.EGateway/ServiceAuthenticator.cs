// Stand-in for the gateway's service authenticator: this host holds no client authentication keys, so it reports none and encrypts nothing.
namespace Elmetor.LES.EGateway
{
    public static partial class ServiceAuthenticator
    {
        /// <summary>Gives the client authentication key id of the service; 0 means no key (the caller then runs without encryption).</summary>
        public static EGatewayDefs.EGatewayRC GetClientAuthenticationKeyID(string url, long serviceID, long remoteServiceID, out long keyID)
        {
            keyID = 0L;
            return EGatewayDefs.EGatewayRC.GATEWAY_OK;
        }

        /// <summary>Encryption needs a client authentication key; none is held.</summary>
        public static bool EncryptionEnabled(string url, long serviceID, long remoteServiceID)
        {
            return false;
        }

        /// <summary>Without a client authentication key nothing can be encrypted: refused, no output.</summary>
        public static EGatewayDefs.EGatewayRC EncryptDataWithClientAuthenticationKey(string url, long serviceID, long remoteServiceID, byte[] plainData, out byte[] encryptedData)
        {
            encryptedData = null;
            return EGatewayDefs.EGatewayRC.EGWRC_SERVICE_UNAVAILABLE;
        }
    }
}
