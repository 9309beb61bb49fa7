namespace Elmetor.PosCore.Extensibility
{
    /// <summary>
    /// Description of ELogLevel for the diagnostic trace log
    /// </summary>
    /// 
    public enum ELogLevel
    {
        /// <summary>
        /// Diagnostic Trace Log is always turned on for this level - these messages are always output 
        /// since Diagnostic Trace Logs for DataStore layer and above are off by default.
        /// </summary>
        LOG_ALWAYS_ERROR = -3,
        /// <summary>
        /// Diagnostic Trace Log is always turned off for this level - these messages are never output 
        /// since Diagnostic Trace Logs for DataStore layer and above are off by default.
        /// </summary>
        LOG_ALWAYS_WARN = -2,
        /// <summary>
        /// Diagnostic Trace Log is always turned off for this level - these messages are never output 
        /// since Diagnostic Trace Logs for DataStore layer and above are off by default.
        /// </summary>
        LOG_ALWAYS_INFO = -1,
        /// <summary>
        /// Diagnostic Trace Log is always turned off for this level - these messages are never output 
        /// since Diagnostic Trace Logs for DataStore layer and above are off by default.
        /// </summary>
        LOG_ALWAYS_DEBUG = 0,
        /// <summary>
        /// Diagnostic Trace Log is always turned off for this level - these messages are never output 
        /// since Diagnostic Trace Logs for DataStore layer and above are off by default.
        /// </summary>
        LOG_ALWAYS = 0,
        /// <summary>
        /// Light logging level, equivalent to setting log flag 1
        /// </summary>
        LIGHT_FLOW = 1,
        /// <summary>
        /// Generic logging level, equivalent to setting log flag 2
        /// </summary>
        GENERAL_FLOW = 2,
        /// <summary>
        /// Detail logging level, equivalent to setting log flag 3
        /// </summary>
        DETAIL_FLOW = 3,
        /// <summary>
        /// Most detailed logging level, equivalent to setting log flag 4
        /// </summary>
        BUFFER_DUMPS = 4,
        /// <summary>
        /// Log everything with a log level 4, equivalent to setting log flag 5
        /// </summary>
        ULTIMATE_DEBUG = 5
    }
}
