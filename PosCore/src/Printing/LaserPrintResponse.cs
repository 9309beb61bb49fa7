/*
 * Laser print result deserialized from the gateway reply's XML; its RC is then overwritten by the
 * transport code.
 */
using System;

namespace Elmetor.PosCore.Printing
{
    [Serializable]
    public class LaserPrintResponse
    {
        public string strGuid;
        public int RC;
        public int SessionStatus;
        public bool PromptUser;
        public string ErrorMsg;
    }
}
