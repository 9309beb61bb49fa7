/*
 * Thin wrapper over LogUtils that writes to the POSCORE zone by default, with overloads that take
 * an explicit zone or a message delegate. Each Log overload asks LogUtils.ShouldLog first, so the
 * text is written only when that level is enabled, while LogAlways and LogNoDebugWindow write
 * without any check.
 */
using System;
using Elmetor.DiagnosticUtils;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.EGateway;

namespace Elmetor.PosCore.Common
{

    internal class CoreLogging
    {
        private const EGatewayAppParams.LOG_ZONE_INDEX ZONE = EGatewayAppParams.LOG_ZONE_INDEX.POSCORE;

        public static void LogAlways(string message)
        {
            LogUtils.LogAlways(message, ZONE);
        }

        internal static void LogDetailFlow(string message)
        {
            if( LogUtils.ShouldLog( ELogLevel.DETAILED_FLOW, EGatewayAppParams.LOG_ZONE_INDEX.FILE ) )
                LogUtils.LogDetailFlow( message, ZONE );
        }

        public static void Log( ELogLevel level, string message)
        {
            if (LogUtils.ShouldLog(level))
            {
                LogUtils.LogToZone( level, ZONE, message, ErrorCode.OK);
            }
        }

	    /// <summary>
	    /// The delegate is invoked only after the check passes, so costly message building is
	    /// skipped when the level is off.
	    /// </summary>
	    public static void Log(ELogLevel level, Func<string> stringDelegate)
	    {
			if (LogUtils.ShouldLog(level, EGatewayAppParams.LOG_ZONE_INDEX.POSCORE))
			{
				LogUtils.LogToZone(level, ZONE, stringDelegate(), ErrorCode.OK);
			}
	    }

        public static void Log(ELogLevel level, EGatewayAppParams.LOG_ZONE_INDEX zone, Func<string> stringDelegate)
		{
			if (LogUtils.ShouldLog(level, zone))
			{
				LogUtils.LogToZone(level, zone, stringDelegate(), ErrorCode.OK);
			}
		}

		public static void Log(ELogLevel level, EGatewayAppParams.LOG_ZONE_INDEX zone, string message)
		{
			if (LogUtils.ShouldLog(level, zone))
			{
				LogUtils.LogToZone(level, zone, message, ErrorCode.OK);
			}
		}

		public static void LogAlways(string s, Exception ex)
		{
			// Writes the context line and then the exception as two separate entries.
			LogAlways(s);
			LogAlways(ex);
		}

		public static void LogAlways(Exception ex)
		{
			string logMessage = string.Format("Exception: {0}. StackTrace: {1}", ex.Message, ex.StackTrace);
		    // Message and stack trace are written at NOTICE level with no verbosity check.
		    LogUtils.LogToZone(ELogLevel.NOTICE, ZONE, logMessage, ErrorCode.OK);
		}

	    public static void LogNoDebugWindow(ELogLevel level, string message)
        {
		    LogUtils.LogToZone(level, ZONE, message, ErrorCode.OK);
        }
        
        /// <summary>
        /// Read from LogUtils on every access, so a change to the zone's verbosity takes effect at
        /// once.
        /// </summary>
        public static ELogLevel Verbosity { get { return LogUtils.GetVerbosity(ZONE); } }

        public static bool ShouldLog(ELogLevel level)
        {
            // Enabled when the POSCORE zone's verbosity is at or above the requested level.
            if (Verbosity >= level)
            {
                return true;
            }
            return false;
        }

        public static bool ShouldLog(ELogLevel level, EGatewayAppParams.LOG_ZONE_INDEX zone)
        {
            return LogUtils.ShouldLog(level, zone);
        }

        public static ELogLevel GetVerbosity(EGatewayAppParams.LOG_ZONE_INDEX zoneIndex)
        {
            return LogUtils.GetVerbosity( zoneIndex );
        }

        public static string GetExceptionInfo(string context, Exception ex)
        {
            // ex must be non-null; a missing stack trace becomes empty text and a missing inner
            // exception the word "null".
            return string.Format(
                "{0}: Exception: {1}. StackTrace: {2}. Inner Exception: {3}. Typeof: {4}",
                context,
                ex.Message,
                string.IsNullOrEmpty(ex.StackTrace) ? "" : ex.StackTrace,
                ex.InnerException == null ? "null" : (string.IsNullOrEmpty(ex.InnerException.Message) ? "" : ex.InnerException.Message),
                ex.GetType().ToString()
                );
        }
    }
}
