/*
 * Carries a KDS controller ID and a backup-active flag as the payload of the backup KDS active Ops
 * event; both are fixed at construction and exposed read-only.
 */
using Elmetor.PosCore;
using Elmetor.PosCore.Extensibility;
using static Elmetor.PosCore.Extensibility.EventMonitorArgs;
using Elmetor.PosCore.Extensibility.GlobalServices;
using Elmetor.PosCore.Extensibility.PluginBase;
using Elmetor.PosCore.Extensibility.Utilities;
using Elmetor.PosCore.DataStore.Extensibility;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore.Kds;
using Elmetor.LES.Extensibility;

namespace Elmetor.PosCore.Extensibility.Ops
{
    [APIIgnoreClass]
    public class OpsBackupKdsActiveEventArgs : OpsEventMonitorArgs
    {
        public long KdsControllerID
        {
            get { return mKdsControllerID; }
        }

        public bool BackupIsActive
        {
            get { return mBackupIsActive; }
        }

        private long mKdsControllerID;
        private bool mBackupIsActive;

        public OpsBackupKdsActiveEventArgs(long kdsControllerID, bool backupActive)
            : base(OpsEventType.OpsBackupKdsActiveEvent)
        {
            // The event type is assigned here as well as being passed to the base constructor, so
            // the two always agree for this class.
            EventType = OpsEventType.OpsBackupKdsActiveEvent;
            mKdsControllerID = kdsControllerID;
            mBackupIsActive = backupActive;
        }
    }
}
