/*
 * Defines the command names sent between workstations as string constants. It also defines a
 * request type that names the sending and receiving workstations, the target workstation and
 * revenue center id lists, the requested action, a notify flag and a record id. A small struct
 * pairs an id list with one command string.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// As a struct it is copied by value, but copies still share the same List instance behind
    /// IdList.
    /// </summary>
    public struct WorkstationActionDataStruc
    {
        public List<string> IdList { get; set; }
        public string ActionCommand;
    }

    public class WorkstationAction
    {
        #region Constants

        public const string LOCK = "Lock";
        public const string UNLOCK = "Unlock";
        public const string LOCK_RVC = "LockRVC";
        public const string UNLOCK_RVC = "UnlockRVC";
        public const string RELOAD_DB = "Reload";
        public const string MULTIPLE_SELECTION = "MultipleSelection";
        public const string SELECTION_REQUEST_ENTRY = "SelectionRequestEntry";
        public const string LOCK_TRAN = "LockTrans";
        public const string UPDATE_DB = "UpdateWksDb";
        public const string UNLOCK_TRAN = "UnlockTrans";
        public const string OFFLINE_UNLOCK = "OfflineUnlock";

        #endregion

        public int RcvWksId { get; set; }
        public int SendWksId { get; set; }
        public List<string> WorkstationIds { get; set; }        
        public WorkstationActionType RequestedAction { get; set; }
        public bool NotifyWorkstations { get; set; }
        public string RecLogicalID { get; set; }
        public long RecId { get; set; }

        public List<string> RevenueCenterIds { get; set; }       
    }
}
