// Stand-in for the gateway application parameters handed to message handlers: service host identity, log zones, debug logger.
using System;

namespace Elmetor.LES.EGateway
{
    public class EGatewayAppParams
    {
        public enum LOG_ZONE_INDEX
        {
            Main = 30,
            Transaction = 31,
            APP_THREAD = 1,
            DATASTORE = 2,
            EGATEWAY_DETAIL = 3,
            EXTENSIBILITY = 4,
            FILE = 5,
            LOG_PRINTING_IDX = 6,
            LOG_ZONE_APP = 7,
            LOG_ZONE_EJ = 8,
            LOG_ZONE_F = 9,
            LOG_ZONE_INDEX_DATA_ACCESS_LAYER = 10,
            LOG_ZONE_INDEX_Print = 11,
            LOG_ZONE_POSCORE = 12,
            LOG_ZONE_POSTING = 13,
            LOG_ZONE_PRINTING = 14,
            LOG_ZONE_TDD = 15,
            LOG_ZONE_TOTALS_POSTING = 16,
            LZI_CHECK_SHARING = 17,
            LZ_POSTCORE = 18,
            LZ_TDD = 19,
            MAX = 20,
            MENU_CONFIG = 21,
            POSCORE = 22,
            POS_DATACENTER = 23,
            POS_PRG1 = 24,
            PRINT_TO_EGATEWAY_FLOW = 30,
            PosCore = 25,
            VERBOSE_ZONE = 26,
            ZONE_EXTENSIBILITY = 27,
            kZIEGWCore = 28,
            kZIEGWDB = 29,
        }

        public EGatewayAppParams(EGatewayHandlerCommon.EGLogger debugLogger, string rootFolder, Func<int, byte[]> getPublicKeyById, bool useEncryption)
        {
            DebugLogger = debugLogger ?? EGatewayHandlerCommon.LogUtils.mLogger;
            RootFolder = rootFolder;
            GetPublicKeyById = getPublicKeyById;
            UseEncryption = useEncryption;
            ServiceHostID = EGatewayEnvironment.Instance.GetIntConfigValue("ServiceHostID", 0);
        }

        public EGatewayHandlerCommon.EGLogger DebugLogger { get; private set; }
        public string RootFolder { get; private set; }
        public Func<int, byte[]> GetPublicKeyById { get; private set; }
        public bool UseEncryption { get; private set; }
        public long ServiceHostID { get; private set; }

        public string GetReadableServiceHostInfo()
        {
            return String.Format("service host {0} ({1})", ServiceHostID, RootFolder);
        }
    }
}

namespace Elmetor.LES.MWS.SystemServices
{
    /// <summary>The host's logger for gateway parameters made before logging is configured; here the plain gateway log.</summary>
    public static class SimphonyLoggingEGWDelayed
    {
        public static EGatewayHandlerCommon.EGLogger SimphonyLogger { get { return EGatewayHandlerCommon.LogUtils.mLogger; } }
    }
}
