// Stand-in for small gateway helpers: property time zones (index -1 or unknown = the machine's zone), exception logging, the app parameters of the local database.
using System;
using Elmetor.LES.EGateway;

namespace Elmetor.EGatewayHandlerCommon
{
    public static partial class TimeZoneInformation
    {
        /// <summary>The property's local time of a UTC time. The stand-in knows no zone table, so every index maps to the machine's zone.</summary>
        public static DateTime FromUniversalTime(int tzIndex, DateTime utc)
        {
            return TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(utc, DateTimeKind.Utc), TimeZoneInfo.Local);
        }
    }
}

namespace Elmetor.LES.EGateway
{
    public static partial class ExceptionLogging
    {
        public static void HandleException(Exception ex)
        {
            EGatewayHandlerCommon.LogUtils.LogException("Unhandled exception", ex);
        }
    }

    public static partial class InitUtils
    {
        /// <summary>The app parameters and database alias the local handlers run with.</summary>
        public static EGatewayAppParams AppParams { get; private set; }
        public static string DatabaseAlias { get; private set; }

        public static void SetAppParams(EGatewayAppParams appParams, string databaseAlias)
        {
            AppParams = appParams;
            DatabaseAlias = databaseAlias;
        }
    }

    public partial class TblRequestDtl
    {
        public bool HasRecordGuid()
        {
            Guid g;
            return Guid.TryParse(RecordGuidString, out g) && g != Guid.Empty;
        }
    }
}
