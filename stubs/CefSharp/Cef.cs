// Stand-in for CefSharp's Cef, CefSettings, CefSharpSettings and ProxyOptions: keeps the settings, makes the cache folder and writes CEF's log file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CefSharp
{
    public class CommandLineArgDictionary : Dictionary<string, string>
    {
        public void Add(string switchName)
        {
            Add(switchName, "1");
        }
    }

    public class CefSettings
    {
        public string CachePath { get; set; } = "";
        public string LogFile { get; set; } = "debug.log";
        public bool PersistSessionCookies { get; set; }
        public CommandLineArgDictionary CefCommandLineArgs { get; } = new CommandLineArgDictionary();

        public void DisableGpuAcceleration()
        {
            CefCommandLineArgs.Add("disable-gpu");
        }
    }

    public class ProxyOptions
    {
        public string IP { get; }
        public string Port { get; }

        public ProxyOptions(string ip, string port)
        {
            IP = ip;
            Port = port;
        }
    }

    public static class CefSharpSettings
    {
        public static ProxyOptions Proxy { get; set; }
    }

    public static class Cef
    {
        private static readonly object logLock = new object();
        private static string logFile;

        public static bool IsInitialized { get; private set; }
        public static bool IsShutdown { get; private set; }

        /// <summary>
        /// Unlike CefSharp's Initialize, which starts the CEF runtime and its subprocesses, this
        /// starts nothing and returns true whatever the settings hold.
        /// </summary>
        public static bool Initialize(CefSettings settings)
        {
            if (!string.IsNullOrEmpty(settings.CachePath))
                Directory.CreateDirectory(settings.CachePath);
            logFile = settings.LogFile;
            var proxy = CefSharpSettings.Proxy == null ? "direct" : CefSharpSettings.Proxy.IP + ":" + CefSharpSettings.Proxy.Port;
            Log("Initialize: cache " + settings.CachePath + ", proxy " + proxy + ", persist session cookies " + settings.PersistSessionCookies
                + ", switches " + string.Join(" ", settings.CefCommandLineArgs.Keys.Select(k => "--" + k.TrimStart('-'))));
            IsInitialized = true;
            return true;
        }

        /// <summary>
        /// CefSharp's Shutdown stops CEF; here it only logs and sets the two flags.
        /// </summary>
        public static void Shutdown()
        {
            if (IsInitialized)
                Log("Shutdown");
            IsInitialized = false;
            IsShutdown = true;
        }

        /// <summary>Appends a line to CEF's log file (opened per line, as the log may be moved away meanwhile).</summary>
        internal static void Log(string message)
        {
            if (string.IsNullOrEmpty(logFile))
                return;
            lock (logLock)
                File.AppendAllText(logFile, "[" + DateTime.Now.ToString("MMdd/HHmmss.fff") + ":INFO:stand-in] " + message + Environment.NewLine);
        }
    }
}
