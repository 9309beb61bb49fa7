using Elmetor.LES.EGateway;

namespace Elmetor.PosCore.EventNotifications
{
    /// <summary>
    /// Status notifications raised inside PosCore for whoever listens (one instance per process).
    /// </summary>
    public class StatusNotifications
    {
        public static readonly StatusNotifications Instance = new StatusNotifications();

        /// <summary>A check's owning workstation changed.</summary>
        public event CheckOwnerChange CheckOwnerChanged;

        public void CheckOwnerChangeRaise(CGwDruid druid, long wsOwner)
        {
            CheckOwnerChange handler = CheckOwnerChanged;
            if (handler != null)
            {
                handler(druid, wsOwner);
            }
        }
    }
}
