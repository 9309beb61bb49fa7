// Stand-in for the gateway log levels; lower values are more severe, so a message is written when its level is at most the zone's verbosity.
namespace Elmetor.LES.EGateway
{
    public enum ELogLevel
    {
        Exception = 1, Exceptions = 1, LL_EXCEPTION = 1, Serious = 1,
        ERROR = 2, LL_ERROR = 2, LOG_ERROR = 2, LOGSYS_ERROR = 2, ELL_GENERAL_ERROR = 2, ELOGLEVEL_ERROR = 2, eLogLevel_Error = 2,
        ELOG_LEVEL_WARNING = 3, NOTICE = 3, EDBGLOG_USER = 3,
        INFO = 4, LL_INFO = 4, LOG_INFORMATION = 4, LOGSYS_INFORM = 4, ELL_INFORMATIONAL = 4, eLogLevel_Info = 4, Normal = 4, CheckLv1 = 4, LOG_PROGRESS = 4, LOG_MFA = 4, LOGSYS_COMM = 4,
        DEBUG = 5, LOG_DEBUG = 5, LOGSYS_DEBUG = 5, ELL_DEBUG = 5, ELOG_LEVEL_DEBUG = 5, eLogLevel_Debug = 5, DebugLevel0 = 5, Uncommon = 5,
        DETAILED_FLOW = 6, LOG_DETAIL = 6, DEBUG_DETAIL = 6, CheckLv4 = 6,
    }
}
