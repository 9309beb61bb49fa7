// Stand-in for the gateway host environment: configuration values (from the program's appSettings) and registered message handlers.
using System;
using System.Collections.Generic;
using System.Configuration;

namespace Elmetor.LES.EGateway
{
    /// <summary>A handler the gateway host routes a message type or a command to.</summary>
    public interface IMessageHandler
    {
        EGatewayDefs.EGatewayRC HandleCommand(string command, ref string result, object args);
    }

    public class EGatewayEnvironment
    {
        private static readonly EGatewayEnvironment sInstance = new EGatewayEnvironment();
        private readonly Dictionary<string, string> mConfig = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<int, IMessageHandler> mHandlers = new Dictionary<int, IMessageHandler>();

        public static EGatewayEnvironment Instance { get { return sInstance; } }

        /// <summary>Sets a configuration value (it overrides the appSettings value of the same name).</summary>
        public void SetConfigValue(string name, string value)
        {
            lock (mConfig) mConfig[name] = value;
        }

        public string GetConfigValue(string name, string defaultValue)
        {
            lock (mConfig)
            {
                string v;
                if (mConfig.TryGetValue(name, out v)) return v;
            }
            return ConfigurationManager.AppSettings[name] ?? defaultValue;
        }

        public int GetIntConfigValue(string name, int defaultValue)
        {
            int v;
            return Int32.TryParse(GetConfigValue(name, null), out v) ? v : defaultValue;
        }

        public bool GetBoolConfigValue(string name, bool defaultValue)
        {
            bool v;
            return Boolean.TryParse(GetConfigValue(name, null), out v) ? v : defaultValue;
        }

        public void RegisterMessageHandler(int msgType, IMessageHandler handler)
        {
            lock (mHandlers) mHandlers[msgType] = handler;
        }

        public IMessageHandler GetMessageHandlerManagerHandler(int msgType)
        {
            lock (mHandlers)
            {
                IMessageHandler h;
                return mHandlers.TryGetValue(msgType, out h) ? h : null;
            }
        }

        public static bool Int32TryParse(string s, out int value) { return Int32.TryParse(s, out value); }

        public static bool Int64TryParse(string s, out long value) { return Int64.TryParse(s, out value); }
    }
}
