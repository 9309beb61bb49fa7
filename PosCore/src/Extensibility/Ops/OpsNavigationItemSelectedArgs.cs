/*
 * Carries the extensibility key of a selected navigation item and an OnActivation flag as the
 * payload of the navigation item selected Ops event; both are fixed at construction.
 */
using Elmetor.PosCore.Extensibility.DataStore;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using PosCommonExtensibility = Elmetor.PosCore.Extensibility.Ops;

namespace Elmetor.PosCore.Extensibility.Ops
{
    [APIIgnoreClass]
    public class OpsNavigationItemSelectedArgs : PosCommonExtensibility.OpsEventMonitorArgs
    {
        public string ExtensibilityKey { get; private set; }

        public bool OnActivation { get; private set; }

        public OpsNavigationItemSelectedArgs(string extensibilityKey, bool onActivation)
            : base(PosCommonExtensibility.OpsEventType.OpsNavigationItemSelectedEvent, true)
        {
            this.ExtensibilityKey = extensibilityKey;
            this.OnActivation     = onActivation;
        }
    }
}
