// Stand-in for the gateway web-service client: posts a datagram to the gateway address over HTTP and returns its reply datagram.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace Elmetor.LES.EGateway
{
    /// <summary>Where and how to reach a gateway.</summary>
    public class NetCredentials
    {
        public string mstrUser;
        public string mstrPassword;
        public string mstrUrl;
        public bool mbUseAuth;
        public bool mbUseEncryption;
        public bool mbPingDbStatus;
        public bool mbPingConnectionStatus;
        public long mClientId;
        public long mServiceId;

        public NetCredentials(string user, string password, string url) : this(user, password, url, true) { }

        public NetCredentials(string user, string password, string url, bool pingConnectionStatus)
        {
            mstrUser = user;
            mstrPassword = password;
            mstrUrl = url;
            mbPingConnectionStatus = pingConnectionStatus;
        }

        public string GetUrl() { return mstrUrl; }

        public string GetFullServiceUrl() { return mstrUrl; }

        public override string ToString() { return mstrUrl; }
    }

    /// <summary>One shared client per gateway address.</summary>
    public static class EGatewayClientAccessor
    {
        private static readonly Dictionary<string, EGatewayClient.EGatewayClientWS> sClients = new Dictionary<string, EGatewayClient.EGatewayClientWS>(StringComparer.OrdinalIgnoreCase);

        public static EGatewayClient.EGatewayClientWS GetClient(NetCredentials credentials)
        {
            lock (sClients)
            {
                EGatewayClient.EGatewayClientWS client;
                if (!sClients.TryGetValue(credentials.mstrUrl ?? "", out client))
                {
                    client = new EGatewayClient.EGatewayClientWS();
                    client.Start(credentials);
                    sClients[credentials.mstrUrl ?? ""] = client;
                }
                return client;
            }
        }

        public static EGatewayClient.EGatewayClientWS GetClient(string url, long serviceId)
        {
            return GetClient(new NetCredentials("", "", url) { mServiceId = serviceId });
        }

        /// <summary>The client of the url; with doNotStart none is started when there is none yet (null, initialized false).</summary>
        public static EGatewayClient.EGatewayClientWS GetClient(string url, long serviceId, bool doNotStart, out bool initialized)
        {
            lock (sClients)
            {
                EGatewayClient.EGatewayClientWS client;
                initialized = sClients.TryGetValue(url ?? "", out client);
                if (initialized || doNotStart) return client;
            }
            initialized = true;
            return GetClient(url, serviceId);
        }
    }
}

namespace Elmetor.LES.EGateway.EGatewayClient
{
    public class EGatewayClientWS
    {
        private static long sLastClientId;

        private NetCredentials mCredentials;
        private DateTime mCreated = DateTime.Now;
        private EGatewayDefs.EAdvConnState mConnectionState = EGatewayDefs.EAdvConnState.DISCONNECTED;
        private EGatewayDefs.EAdvConnState mPreviousConnectionState = EGatewayDefs.EAdvConnState.DISCONNECTED;
        private int mTotalAttempts;
        private int mSuccessfulAttempts;
        private int mUpToDownTransitions;
        private int mDownToUpTransitions;

        public EGatewayClientWS()
        {
            ClientID = System.Threading.Interlocked.Increment(ref sLastClientId);
        }

        public long ClientID { get; private set; }

        public long ServiceID { get { return mCredentials == null ? 0 : mCredentials.mServiceId; } }

        /// <summary>True once the last request reached the gateway.</summary>
        public bool Connected { get; private set; }

        public EGatewayDefs.EGatewayRC Start(NetCredentials credentials)
        {
            if (credentials == null || String.IsNullOrEmpty(credentials.mstrUrl))
            {
                return EGatewayDefs.EGatewayRC.GWRC_UNREACHABLE_HOST;
            }
            mCredentials = credentials;
            return EGatewayDefs.EGatewayRC.EGATEWAY_RET_OK;
        }

        public NetCredentials GetCurrentNetCredentials() { return mCredentials; }

        /// <summary>
        /// The connection counters as PosCommonClasses' PingerStats (that library builds on this one, so the
        /// instance is made by name and handed back dynamically).
        /// </summary>
        public dynamic GetPingerStats()
        {
            Type t = Type.GetType("Elmetor.PosCore.Common.Classes.PingerStats, PosCommonClasses", true);
            dynamic stats = Activator.CreateInstance(t);
            stats.Created = mCreated;
            stats.ServiceId = ServiceID;
            stats.ServiceURL = mCredentials == null ? null : mCredentials.mstrUrl;
            stats.ConnectionState = (int)mConnectionState;
            stats.ConnectionStateText = mConnectionState.ToString();
            stats.PreviousConnectionState = (int)mPreviousConnectionState;
            stats.PreviousConnectionStateText = mPreviousConnectionState.ToString();
            stats.TotalAttempts = mTotalAttempts;
            stats.SuccessfulAttempts = mSuccessfulAttempts;
            stats.UpToDownTransitions = mUpToDownTransitions;
            stats.DownToUpTransitions = mDownToUpTransitions;
            return stats;
        }

        public bool OkToSendSyncRequest() { return mCredentials != null; }

        public EGatewayDefs.EGatewayRC SendSyncRequest(NetDatagram dgIn, out NetDatagram dgOut)
        {
            return Send(dgIn, out dgOut);
        }

        public EGatewayDefs.EGatewayRC SendSyncRequest(NetDatagram dgIn, out NetDatagram dgOut, bool logErrors)
        {
            return Send(dgIn, out dgOut);
        }

        public EGatewayDefs.EGatewayRC SendSyncRequestEx(NetDatagram dgIn, ref NetDatagram dgOut)
        {
            return Send(dgIn, out dgOut);
        }

        private EGatewayDefs.EGatewayRC Send(NetDatagram dgIn, out NetDatagram dgOut)
        {
            dgOut = null;
            if (mCredentials == null)
            {
                return EGatewayDefs.EGatewayRC.RC_NOT_CONNECTED;
            }
            EGatewayDefs.EGatewayRC rc;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(mCredentials.mstrUrl);
                request.Method = "POST";
                request.ContentType = "application/octet-stream";
                if (dgIn.mTimeoutSec > 0)
                {
                    request.Timeout = dgIn.mTimeoutSec * 1000;
                    request.ReadWriteTimeout = dgIn.mTimeoutSec * 1000;
                }
                if (mCredentials.mbUseAuth && !String.IsNullOrEmpty(mCredentials.mstrUser))
                {
                    request.Credentials = new NetworkCredential(mCredentials.mstrUser, mCredentials.mstrPassword);
                }
                using (Stream body = request.GetRequestStream())
                {
                    dgIn.WriteTo(body);
                }
                using (var response = (HttpWebResponse)request.GetResponse())
                using (Stream reply = response.GetResponseStream())
                {
                    var buffer = new MemoryStream();
                    reply.CopyTo(buffer);
                    buffer.Position = 0;
                    dgOut = NetDatagram.ReadFrom(buffer);
                }
                rc = EGatewayDefs.EGatewayRC.EGW_RC_OK;
            }
            catch (WebException ex)
            {
                rc = MapError(ex.Status);
            }
            catch (IOException)
            {
                rc = EGatewayDefs.EGatewayRC.GWRC_READ_FAILED;
            }
            SetConnected(rc == EGatewayDefs.EGatewayRC.EGW_RC_OK);
            return rc;
        }

        private void SetConnected(bool connected)
        {
            var state = connected ? EGatewayDefs.EAdvConnState.CONNECTED : EGatewayDefs.EAdvConnState.DISCONNECTED;
            mTotalAttempts++;
            if (connected) mSuccessfulAttempts++;
            if (state != mConnectionState)
            {
                if (connected) mDownToUpTransitions++; else mUpToDownTransitions++;
            }
            mPreviousConnectionState = mConnectionState;
            mConnectionState = state;
            Connected = connected;
        }

        private static EGatewayDefs.EGatewayRC MapError(WebExceptionStatus status)
        {
            switch (status)
            {
                case WebExceptionStatus.ConnectFailure: return EGatewayDefs.EGatewayRC.GWRC_CONNECT_FAILED;
                case WebExceptionStatus.NameResolutionFailure: return EGatewayDefs.EGatewayRC.GWRC_UNREACHABLE_HOST;
                case WebExceptionStatus.Timeout: return EGatewayDefs.EGatewayRC.GWRC_READ_TIMED_OUT;
                case WebExceptionStatus.ConnectionClosed: return EGatewayDefs.EGatewayRC.GWRC_DISCONNECTED;
                case WebExceptionStatus.SendFailure: return EGatewayDefs.EGatewayRC.GWRC_WRITE_FAILED;
                case WebExceptionStatus.ReceiveFailure: return EGatewayDefs.EGatewayRC.GWRC_READ_FAILED;
                default: return EGatewayDefs.EGatewayRC.GWRC_MSG_OTHER_FAILURE;
            }
        }
    }
}
