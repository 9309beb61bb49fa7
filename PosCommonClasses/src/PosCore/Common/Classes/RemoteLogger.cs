using System;
using System.IO;

namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// Debug log of one extension or script: every line, led by Prefix and the time, is appended
    /// to the log file named by the "Debug.&lt;name&gt;.Debugging" setting.
    /// </summary>
    public class RemoteLogger
    {
        private readonly string m_Target;
        private readonly object m_Lock = new object();

        public string Prefix;

        public RemoteLogger(string target)
        {
            m_Target = target;
        }

        public virtual void Log(string text)
        {
            lock (m_Lock)
            {
                File.AppendAllText(m_Target, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1}: {2}{3}",
                    DateTime.Now, Prefix, text, Environment.NewLine));
            }
        }

        public void Log(string format, params object[] args)
        {
            Log(args == null || args.Length == 0 ? format : string.Format(format, args));
        }

        public virtual void Close()
        {
        }
    }

    /// <summary>
    /// The logger used while no debug setting is configured: it drops every line.
    /// </summary>
    public class NullRemoteLogger : RemoteLogger
    {
        public NullRemoteLogger() : base(null)
        {
        }

        public override void Log(string text)
        {
        }
    }

    public static class RemoteLogging
    {
        /// <summary>
        /// Builds the logger for a "Debug.&lt;name&gt;.Debugging" setting, whose value names the log file.
        /// </summary>
        public static RemoteLogger GetLogger(string configValue)
        {
            if (string.IsNullOrEmpty(configValue))
                throw new ArgumentException("No debug log file configured", "configValue");
            return new RemoteLogger(configValue);
        }
    }
}
