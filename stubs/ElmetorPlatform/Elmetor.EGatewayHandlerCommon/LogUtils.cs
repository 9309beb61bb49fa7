// Stand-in for the gateway handlers' logging: writes timestamped lines to one plain log file, filtered by a per-zone verbosity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Elmetor.LES.EGateway;

namespace Elmetor.EGatewayHandlerCommon
{
    /// <summary>A plain text log: one line per message, appended to a file (ELMETOR_LOG, else EGateway.log beside the program).</summary>
    public class EGLogger
    {
        private readonly object mLock = new object();

        public EGLogger(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }

        public void Log(ELogLevel level, string format, ErrorCode errorCode, params object[] args)
        {
            string text = args == null || args.Length == 0 ? format : String.Format(format, args);
            Write(level, null, text, errorCode);
        }

        public void Log(string format, params object[] args)
        {
            Write(ELogLevel.DEBUG, null, args == null || args.Length == 0 ? format : String.Format(format, args), ErrorCode.NO_ERROR);
        }

        internal void Write(ELogLevel level, object zone, string text, ErrorCode errorCode)
        {
            var sb = new StringBuilder();
            sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(' ').Append(level);
            if (zone != null) sb.Append(" [").Append(zone).Append(']');
            if (errorCode != ErrorCode.NO_ERROR) sb.Append(" (").Append(errorCode).Append(')');
            sb.Append(' ').Append(text);
            lock (mLock)
            {
                File.AppendAllText(Path, sb.ToString() + Environment.NewLine);
            }
        }
    }

    public static class LogUtils
    {
        public enum EPrintZone { Jobs, Printing, Kds }

        public static EGLogger mLogger = new EGLogger(Environment.GetEnvironmentVariable("ELMETOR_LOG")
            ?? System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EGateway.log"));

        private static readonly Dictionary<string, ELogLevel> sVerbosity = new Dictionary<string, ELogLevel>();

        /// <summary>The level up to which messages are written when a zone has no own setting.</summary>
        public static ELogLevel DefaultVerbosity = ELogLevel.INFO;

        public static void SetVerbosity(object zone, ELogLevel level)
        {
            lock (sVerbosity) sVerbosity[ZoneName(zone)] = level;
        }

        public static ELogLevel GetVerbosity(object zone)
        {
            lock (sVerbosity)
            {
                ELogLevel l;
                return sVerbosity.TryGetValue(ZoneName(zone), out l) ? l : DefaultVerbosity;
            }
        }

        public static bool ShouldLog(ELogLevel level, object zone)
        {
            return level <= GetVerbosity(zone);
        }

        public static bool ShouldLog(ELogLevel level)
        {
            return ShouldLog(level, null);
        }

        public static bool ShouldLogDetailFlow(object zone)
        {
            return ShouldLog(ELogLevel.DETAILED_FLOW, zone);
        }

        /// <summary>Log(level, text [, zone] [, error code]).</summary>
        public static void Log(ELogLevel level, string text, params object[] rest)
        {
            object zone = Zone(rest);
            if (ShouldLog(level, zone)) Write(level, zone, text, rest);
        }

        /// <summary>LogAlways(text [, zone] [, error code]): written whatever the verbosity.</summary>
        public static void LogAlways(string text, params object[] rest)
        {
            Write(ELogLevel.INFO, Zone(rest), text, rest);
        }

        public static void LogDetailFlow(string text, object zone)
        {
            if (ShouldLogDetailFlow(zone)) Write(ELogLevel.DETAILED_FLOW, zone, text, null);
        }

        /// <summary>LogException(text, [zone], exception, [error code]) in any order after the text.</summary>
        public static void LogException(string text, params object[] rest)
        {
            Exception ex = Find<Exception>(rest, e => true);
            Write(ELogLevel.Exception, Zone(rest), ex == null ? text : text + " " + ex, rest);
        }

        /// <summary>LogToZone(level, zone, text [, format args or error code]).</summary>
        public static void LogToZone(ELogLevel level, object zone, string text, params object[] args)
        {
            if (!ShouldLog(level, zone)) return;
            var fmtArgs = new List<object>();
            if (args != null) foreach (object a in args) if (!(a is ErrorCode)) fmtArgs.Add(a);
            Write(level, zone, fmtArgs.Count == 0 ? text : String.Format(text, fmtArgs.ToArray()), args);
        }

        private static void Write(ELogLevel level, object zone, string text, object[] rest)
        {
            ErrorCode code = ErrorCode.NO_ERROR;
            if (rest != null) foreach (object o in rest) if (o is ErrorCode) code = (ErrorCode)o;
            if (mLogger != null) mLogger.Write(level, zone, text, code);
        }

        private static T Find<T>(object[] items, Func<T, bool> pick) where T : class
        {
            if (items != null) foreach (object o in items) { T t = o as T; if (t != null && pick(t)) return t; }
            return null;
        }

        /// <summary>The zone is the first argument that is neither an error code nor an exception.</summary>
        private static object Zone(object[] rest)
        {
            if (rest != null) foreach (object o in rest) if (o != null && !(o is ErrorCode) && !(o is Exception)) return o;
            return null;
        }

        private static string ZoneName(object zone)
        {
            return zone == null ? "" : zone.ToString();
        }
    }

    /// <summary>Base for classes that log under their own context and zone name.</summary>
    public class LogHelper
    {
        public string LogContext = "";
        public string LogZone = "";
        public ELogLevel LogLevel = ELogLevel.DEBUG;

        public bool ShouldLog()
        {
            return LogUtils.ShouldLog(LogLevel, LogZone);
        }

        public void Log(ELogLevel level, string text, ErrorCode errorCode)
        {
            LogUtils.Log(level, Prefix(text), LogZone, errorCode);
        }

        public void LogAlways(string text, Exception ex, ErrorCode errorCode)
        {
            LogUtils.LogException(Prefix(text), LogZone, ex, errorCode);
        }

        public void LogAlways(string text)
        {
            LogUtils.LogAlways(Prefix(text), LogZone);
        }

        public void LogAlways(string text, Exception ex)
        {
            LogUtils.LogException(Prefix(text), LogZone, ex);
        }

        public void LogMsg(string text)
        {
            if (ShouldLog()) LogUtils.Log(LogLevel, Prefix(text), LogZone);
        }

        /// <summary>Builds the text only when the zone logs debug messages.</summary>
        public void LogMsg(Func<string> text)
        {
            if (ShouldLog()) LogUtils.Log(LogLevel, Prefix(text()), LogZone);
        }

        private string Prefix(string text)
        {
            return String.IsNullOrEmpty(LogContext) ? text : LogContext + ": " + text;
        }
    }
}
