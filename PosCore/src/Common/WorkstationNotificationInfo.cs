using System.Collections.Generic;
using Elmetor.TotalsPosting;

namespace Elmetor.PosCore.Common
{
    /// <summary>
    /// This class is used to store information about incoming notifications when they come in while
    /// a WS is offline.
    /// </summary>
    public class WorkstationNotificationInfo
    {
        #region Public member

        /// <summary>
        /// A list of notification types that came in while offline.
        /// </summary>
        public List<CGwWksNotificationType> NotificationTypes;

        /// <summary>
        /// Not created by the constructor, so this stays null until a caller assigns it.
        /// </summary>
        public List<Elmetor.TotalsPosting.CGwCheckMenuItemAvailableReq> CheckMenuItemAvailableReqList;

        #endregion

        #region Public methods
        /// <summary>
        /// Initialize the object.
        /// </summary>
        public WorkstationNotificationInfo()
        {
            // Starts empty so callers can add types without a null check.
            NotificationTypes = new List<CGwWksNotificationType>();
        }

        #endregion
    }
}
