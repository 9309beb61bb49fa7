/*
 * Provides IAppOfflineInfo implementations that never contact a remote side: the base reports
 * offline, hands any failure result back unchanged and ignores close checks, while the subclass
 * makes the offline flag settable.
 */
using Elmetor.LES.EGateway;
using static Elmetor.LES.EGateway.EGatewayDefs;

namespace Elmetor.PosCore.Common
{
    public class NullAppOfflineInfo : IAppOfflineInfo
    {
        public NullAppOfflineInfo()
        {
        }
        public bool ReturnAfterRemoteFailure(bool CanRollback, 
                                             EMsgTypes msgType, 
                                             PosCoreResult rc, 
                                             SerializeableBase resp, 
                                             out PosCoreResult newResult)
        {
            // newResult == rc, always return true;
            newResult = rc;
            return true;
        }

        public virtual bool IsOffline
        {
            get { return true; }
        }

        public void CheckHasClosed(string guid)
        {
            
        }
    }

    internal class AutoFireOfflineInfo : NullAppOfflineInfo
    {
        private AutoFireOfflineInfo()
        {
        }
        public AutoFireOfflineInfo(bool onLine)
        {
            _isOnline = onLine;
        }

        /// <summary>
        /// The initializer's true is always overwritten by the public constructor, and the private
        /// parameterless one stops construction without a flag.
        /// </summary>
        private bool _isOnline = true;

        public override bool IsOffline
        {
            // Inverts the flag: new AutoFireOfflineInfo(false) reports IsOffline as true, just
            // like the base class.
            get { return !_isOnline; }
        }
    }
}
