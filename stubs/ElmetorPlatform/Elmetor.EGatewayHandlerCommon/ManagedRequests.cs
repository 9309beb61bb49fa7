// Stand-in for the posting handlers' managed requests: posting requests kept (in memory, per posting database) until they reach the posting service, and their playback.
using System;
using System.Collections.Generic;
using System.IO;
using Elmetor.LES.EGateway;

namespace Elmetor.EGatewayHandlerCommon
{
    public static partial class ManagedRequestsUtils
    {
        public enum RequestState
        {
            eLocalPending = 0,
            eRemotePending = 1,
            eLocalSentRemotePending = 2,
            eCompleted = 3,
            MR_ACTIVE = 4,
            MR_OFFLINE_WAITING_ON_WS = 5,
        }

        /// <summary>Called when a played-back request fails at the posting service.</summary>
        public delegate void DelegatePostingFailure(NetDatagram request, EGatewayDefs.EGatewayRC rc);

        internal class Entry
        {
            public Guid RequestGuid;
            public NetDatagram Datagram;
            public RequestState State;
            public int MsgType;
            public DateTime Created = DateTime.UtcNow;
        }

        private static readonly Dictionary<string, List<Entry>> sStores = new Dictionary<string, List<Entry>>();

        internal static List<Entry> Store(object dbSettings)
        {
            string key = dbSettings == null ? "" : dbSettings.ToString();
            lock (sStores)
            {
                List<Entry> l;
                if (!sStores.TryGetValue(key, out l)) sStores[key] = l = new List<Entry>();
                return l;
            }
        }

        public static void InsertRequest(object dbSettings, Guid requestGuid, NetDatagram dgIn, object connection, int state)
        {
            List<Entry> store = Store(dbSettings);
            lock (store)
            {
                store.Add(new Entry
                {
                    RequestGuid = requestGuid,
                    Datagram = dgIn,
                    MsgType = dgIn == null ? 0 : dgIn.mMsgType,
                    State = state < 0 ? RequestState.eRemotePending : (RequestState)state,
                });
            }
        }

        public static bool UpdateRequestState(object dbSettings, Guid requestGuid, RequestState state)
        {
            List<Entry> store = Store(dbSettings);
            lock (store)
            {
                Entry e = store.Find(x => x.RequestGuid == requestGuid);
                if (e == null) return false;
                e.State = state;
                return true;
            }
        }

        /// <summary>Turns a placeholder request into a request of the given message type and state.</summary>
        public static bool ConvertRequestUpdateState(object dbSettings, Guid requestGuid, EMsgTypes msgType, RequestState state)
        {
            List<Entry> store = Store(dbSettings);
            lock (store)
            {
                Entry e = store.Find(x => x.RequestGuid == requestGuid);
                if (e == null) return false;
                e.MsgType = (int)msgType;
                if (e.Datagram != null) e.Datagram.mMsgType = (int)msgType;
                e.State = state;
                return true;
            }
        }

        public static bool ConvertRequestUpdateState(object dbSettings, string requestGuid, EMsgTypes msgType, RequestState state)
        {
            Guid g;
            return Guid.TryParse(requestGuid, out g) && ConvertRequestUpdateState(dbSettings, g, msgType, state);
        }

        /// <summary>Number of requests still waiting to be posted for the check (its guid is looked for in the request payload).</summary>
        public static int GetPendingQueueCount(object dbSettings, CGwDruid druid)
        {
            string guid = druid == null ? null : druid.ToString();
            List<Entry> store = Store(dbSettings);
            lock (store)
            {
                int n = 0;
                foreach (Entry e in store)
                {
                    if (e.State == RequestState.eCompleted || e.Datagram == null) continue;
                    if (guid == null || System.Text.Encoding.UTF8.GetString(e.Datagram.mData, e.Datagram.mOffset, e.Datagram.mLength).Contains(guid)) n++;
                }
                return n;
            }
        }
    }

    /// <summary>Plays back the pending managed requests in the order they were made.</summary>
    public class PlaybackManagedRequestsUtils
    {
        public delegate EGatewayDefs.EGatewayRC SendRequestDelegate(long peerServiceID, NetDatagram dgIn, out NetDatagram dgOut);

        private readonly ManagedRequestsUtils.DelegatePostingFailure mOnFailure;
        private readonly object mDbSettings;
        private readonly SendRequestDelegate mSend;

        public PlaybackManagedRequestsUtils(ManagedRequestsUtils.DelegatePostingFailure onFailure, bool remote, object dbSettings, SendRequestDelegate send)
        {
            mOnFailure = onFailure;
            mDbSettings = dbSettings;
            mSend = send;
        }

        /// <summary>Sends pending requests until done, paused, or one fails (max &lt; 0: no limit).</summary>
        public void PlaybackManagedRequests(ref bool pause, ref bool resourceError, int max, ref EGatewayDefs.EGatewayRC rc)
        {
            var store = ManagedRequestsUtils.Store(mDbSettings);
            List<ManagedRequestsUtils.Entry> pending;
            lock (store)
            {
                pending = store.FindAll(e => e.State != ManagedRequestsUtils.RequestState.eCompleted && e.State != ManagedRequestsUtils.RequestState.MR_OFFLINE_WAITING_ON_WS && e.Datagram != null);
            }
            int sent = 0;
            foreach (var e in pending)
            {
                if (pause || (max >= 0 && sent >= max)) break;
                NetDatagram dgOut;
                rc = mSend(0, e.Datagram, out dgOut);
                if (rc != EGatewayDefs.EGatewayRC.RC_OK)
                {
                    resourceError = true;
                    if (mOnFailure != null) mOnFailure(e.Datagram, rc);
                    break;
                }
                lock (store) e.State = ManagedRequestsUtils.RequestState.eCompleted;
                sent++;
            }
        }
    }
}
