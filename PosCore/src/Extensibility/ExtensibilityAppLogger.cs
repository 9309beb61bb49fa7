/*
 * Sends extensibility log messages to LogUtils under the LZ_POSTCORE log zone, through one shared
 * instance.
 */
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.EGateway;

namespace Elmetor.PosCore.Extensibility
{
    public class ExtensibilityAppLogger
    {
        /// <summary>
        /// Created by the static initializer and never reassigned, so every caller of
        /// CurrentInstance gets this same object.
        /// </summary>
        private static ExtensibilityAppLogger mCurrentInstance = new ExtensibilityAppLogger();
        public static ExtensibilityAppLogger CurrentInstance
        {
            get
            {
                return mCurrentInstance;
            }
        }

        public void LogAlways(string message)
        {
            LogUtils.LogAlways(message, EGatewayAppParams.LOG_ZONE_INDEX.LZ_POSTCORE);
        }

        public void Log(Elmetor.LES.EGateway.ELogLevel level, string message)
        {
            LogUtils.Log(level, message, EGatewayAppParams.LOG_ZONE_INDEX.LZ_POSTCORE);
        }
    }
}
