// Stand-in for the host's application settings (the program's appSettings) and its detail-timing stopwatch (elapsed times go to the gateway log).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Threading;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.EGateway;

namespace Elmetor.LES.MWS.Utils
{
    public class AppSettings
    {
        public enum EAppSettingFileChoice { Default, Local, Shared }

        private static readonly AppSettings sInstance = new AppSettings();

        public static AppSettings GetInstance() { return sInstance; }

        public string GetValue(string key)
        {
            return EGatewayEnvironment.Instance.GetConfigValue(key, null) ?? ConfigurationManager.AppSettings[key];
        }

        public string GetValue(string key, string defaultValue)
        {
            return GetValue(key) ?? defaultValue;
        }

        public int GetValue(string key, int defaultValue)
        {
            int v;
            return Int32.TryParse(GetValue(key), out v) ? v : defaultValue;
        }

        public bool GetValue(string key, bool defaultValue)
        {
            bool v;
            return Boolean.TryParse(GetValue(key), out v) ? v : defaultValue;
        }
    }

    public class StopWatch
    {
        private static readonly StopWatch sInstance = new StopWatch();
        private readonly Dictionary<int, Stopwatch> mRunning = new Dictionary<int, Stopwatch>();
        private int mLastId;

        public static StopWatch GetInstance() { return sInstance; }

        public int DtlTimingStart(string name)
        {
            int id = Interlocked.Increment(ref mLastId);
            lock (mRunning) mRunning[id] = Stopwatch.StartNew();
            return id;
        }

        public void DtlTimingStop(int id, string name)
        {
            Stopwatch sw;
            lock (mRunning)
            {
                if (!mRunning.TryGetValue(id, out sw)) return;
                mRunning.Remove(id);
            }
            LogUtils.Log(ELogLevel.DETAILED_FLOW, String.Format("{0}: {1} ms", name, sw.ElapsedMilliseconds), EGatewayLZI.ALL);
        }
    }
}
