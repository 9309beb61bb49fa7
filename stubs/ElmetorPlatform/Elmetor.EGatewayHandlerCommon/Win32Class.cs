// Stand-in for the vendor's Win32 helpers: the machine's name.
using System;

namespace Elmetor.EGatewayHandlerCommon
{
    public static partial class Win32Class
    {
        public static string GetMachineName()
        {
            return Environment.MachineName;
        }
    }
}
