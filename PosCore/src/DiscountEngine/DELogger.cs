using System;
using System.Collections.Generic;
using SimphonyUtilities.Common;

namespace Elmetor.PosCore.DiscountEngine
{
    /// <summary>
    /// Writes log messages to the log managed by the discount engine processor
    /// </summary>
    public class DELogger
    {
        // Static logging level constants
        public static int DE_LOG_ALL = 2;
        /// <summary>
        /// Levels are compared with &gt;= and &lt;=, so a message written at level 1 appears at
        /// both the light and the full level.
        /// </summary>
        public static int DE_LOG_LIGHT = 1;
        public static int DE_LOG_NONE = 0;
        public static string LOGGING_KEY = "LogDiscountEngine";
        public static string FILTER_KEY = "DiscountFilter";

        // static logging level set off LOGGING_KEY, e.g. PosClientInts and the registry
        private static int m_LoggingLevel = RegistryUtils.GetPosClientIntValue(LOGGING_KEY, DE_LOG_LIGHT);
        
        // List of strings holding messages written to the logger
        private List<string> _Log;

        public List<string> Log
        {
            get
            {
                // Created lazily so that a logger which never writes holds no list; setting it to
                // null only resets it to a new empty list on the next read.
                if (_Log == null)
                {
                    _Log = new List<string>();
                }
                return _Log;
            }
            set
            {
                _Log = value;
            }
        }

        #region Constructor
        public DELogger()
        {

        }
        #endregion

        #region LogAll
        /// <summary>
        /// Boolean will return true when in verbose logging mode
        /// </summary>
        public static bool LogAll()
        {
            return (DELogger.m_LoggingLevel >= DE_LOG_ALL);
        }
        #endregion

        #region LogAny
        /// <summary>
        /// Boolean will return true when in logging mode
        /// </summary>
        public static bool LogAny()
        {
            return (DELogger.m_LoggingLevel > 0);
        }
        #endregion

        #region Write text to log
        public void Write(int level, string text)
        {
            // A message is kept only if its level is at or below the configured level; at level 0
            // only level-0 messages remain.
            if (level > DELogger.m_LoggingLevel)
                return;
            Log.Add(text);
        }

        public void WriteNewline(int level)
        {
            Write(level, "");
        }

        public void WriteHeader(int level)
        {
            // This repeats the check that Write also makes, so a header obeys the same level rule.
            if (level > DELogger.m_LoggingLevel)
                return;
            Write(level, "-------------------------------------------------------");
        }
        #endregion
    }
}
