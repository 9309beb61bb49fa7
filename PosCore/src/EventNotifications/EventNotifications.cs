/*
 * Declares callback signatures for notifications such as KDS activation, check ownership, print
 * status and database refresh. All of them return void, so handlers pass nothing back to the
 * caller.
 */
using Elmetor.LES.EGateway;
using Elmetor.Printing;

namespace Elmetor.PosCore.EventNotifications
{
    public delegate void ActiveKdsChangedMessageReceived(long kdsId, bool backupIsActive, bool autoActivated, bool forOps);
    public delegate void CheckOwnerChange(CGwDruid druid, long wsOwner);
    public delegate void PrintStatusMessageReceived(PrintStatusRsp req);
    public delegate void RefreshDatabaaseMessageReceived(string files);
    public delegate void ReloadKitchenThemeMessageReceived();
    public delegate void UpdateStatusBitsMessageReceived();
}
