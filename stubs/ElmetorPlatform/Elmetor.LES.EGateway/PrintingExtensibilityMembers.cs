// Stand-in members of the gateway helpers that PosCore's printing and extensibility call: a named error log, string checks, service host identity.
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.LES.EGateway
{
    public partial class ErrorContainer
    {
        private readonly string mName;

        public ErrorContainer(string name)
        {
            mName = name;
        }

        public void LogAlways(string text)
        {
            LogUtils.LogAlways(mName + ": " + text);
        }
    }

    public static partial class StringUtil
    {
        public static bool IsEmpty(this string s)
        {
            return String.IsNullOrEmpty(s);
        }
    }

    public static partial class EnterpriseUtils
    {
        /// <summary>An enterprise service host is one configured as such (IsEnterpriseServiceHost in the program's settings).</summary>
        public static bool IsEnterpriseServiceHost()
        {
            return EGatewayEnvironment.Instance.GetBoolConfigValue("IsEnterpriseServiceHost", false);
        }
    }

    public static partial class ServiceHostIDDiviner
    {
        public static int GetServiceHostID(EGatewayAppParams appParams)
        {
            return (int)appParams.ServiceHostID;
        }
    }
}
