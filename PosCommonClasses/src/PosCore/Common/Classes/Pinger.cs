// Stand-in for the gateway client's pinger: the connection state of each remote service, told up by its users, and its counters.
using System;
using System.Collections.Generic;
using System.Text;
using Elmetor.LES.EGateway;
using Elmetor.PosCore.Common.Classes;

namespace Elmetor.EGatewayClient
{
    public static class Pinger
    {
        private static readonly Dictionary<long, PingerStats> sStats = new Dictionary<long, PingerStats>();

        /// <summary>Raised with the service's counters when its connection state changes.</summary>
        public static event Action<PingerStats> PingerStateChanged;

        /// <summary>Marks the service connected; wasDown tells whether it was not connected before.</summary>
        public static bool SetPingerToUp(string url, long serviceId, out bool wasDown)
        {
            PingerStats stats;
            lock (sStats)
            {
                if (!sStats.TryGetValue(serviceId, out stats))
                {
                    stats = new PingerStats { Created = DateTime.Now, ServiceId = serviceId, ConnectionState = (int)EGatewayDefs.EAdvConnState.DISCONNECTED };
                    sStats[serviceId] = stats;
                }
                stats.ServiceURL = url;
                wasDown = stats.ConnectionState != (int)EGatewayDefs.EAdvConnState.CONNECTED;
                if (wasDown)
                {
                    stats.PreviousConnectionState = stats.ConnectionState;
                    stats.PreviousConnectionStateText = ((EGatewayDefs.EAdvConnState)stats.PreviousConnectionState).ToString();
                    stats.ConnectionState = (int)EGatewayDefs.EAdvConnState.CONNECTED;
                    stats.ConnectionStateText = EGatewayDefs.EAdvConnState.CONNECTED.ToString();
                    stats.DownToUpTransitions++;
                    stats.LastDownToUpTransition = DateTime.Now;
                }
            }
            if (wasDown && PingerStateChanged != null) PingerStateChanged(stats);
            return true;
        }

        public static string GetStatistics()
        {
            var sb = new StringBuilder();
            lock (sStats)
            {
                foreach (PingerStats s in sStats.Values) sb.Append(s);
            }
            return sb.ToString();
        }
    }
}
