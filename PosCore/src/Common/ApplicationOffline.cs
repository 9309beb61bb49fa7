/*
 * Defines the contracts for switching the application between online and offline and for asking
 * which state it is in, plus the three docking states of a tablet.
 */
using LES.EGateway.Definitions;
using LES.EGateway.Definitions.HelperClasses.DTO.Common;
using Elmetor.LES.EGateway;
using Elmetor.LES.EGateway.SerializeableObjects;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.ComponentFinder;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Database;
using Elmetor.PosCore.DataStore;
using Elmetor.SystemServices;

namespace Elmetor.PosCore.Common
{
    public enum MTabletState
    {
        UnDocked = 0,
        Docked,
        DockedAndPowered
    };

    public interface IAppOfflineMgr
    {
        bool GoOffline(PosCoreResult pcr);

        bool GoOnline();

        IAppOfflineInfo AppOfflineInfo { get; }
    }

    public interface IAppOfflineInfo
    {
        bool IsOffline { get; }

        /// <summary>
        /// Takes the original result and the remote response, and hands the result the caller
        /// should use back through newResult alongside the bool it returns.
        /// </summary>
        bool ReturnAfterRemoteFailure(bool CanRollback, EMsgTypes msgType, PosCoreResult prc, SerializeableBase resp, out PosCoreResult newResult);

        void CheckHasClosed(string guid);
    }

}
