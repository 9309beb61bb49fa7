namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// Handlers receive the sender, level, zone and message text.
    /// </summary>
    public delegate void OpsLoggerEventHandler(object sender, LogLevel level, string zone, string message);

    public enum LogLevel
    {
        //A number of different components send a message of level 0 (the highest level)
        //so we will define a constant for it here in order to avoid a casting issue
        //where it can't decide what the LogLevel version of that value is, consider it
        //basic tech debt
        ALWAYS_ERROR    = -3,
        /// <summary>
        /// ALWAYS_WARN is -2 and ALWAYS_INFO is -1. These members sit below 0, the other levels run
        /// from 1 to 5.
        /// </summary>
        ALWAYS_WARN     = -2,
        ALWAYS_INFO     = -1,
        /// <summary>
        /// ALWAYS and ALWAYS_DEBUG share the value 0. Either name parses to 0, but which name
        /// ToString returns for 0 is not fixed.
        /// </summary>
        ALWAYS          = 0,
        ALWAYS_DEBUG    = 0,

        /// <summary>
        /// From 1 (LIGHT_FLOW) to 5 (ULTIMATE_DEBUG) each step adds more detail.
        /// </summary>
        LIGHT_FLOW      = 1,
        GENERAL_FLOW    = 2,
        DETAIL_FLOW     = 3,
        BUFFER_DUMPS    = 4,
        ULTIMATE_DEBUG  = 5,
    }

    public interface IOpsLogger
    {
        /// <summary>
        /// Subscribers get every message raised through this event.
        /// </summary>
        event OpsLoggerEventHandler LogMessage;
    }
}
