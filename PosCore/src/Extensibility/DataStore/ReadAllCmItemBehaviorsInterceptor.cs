/*
 * Declares a delegate type that takes an integer revCtrID and returns a list of DbCmItemBehavior
 * records.
 */
using System.Collections.Generic;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.DataStore {
    public delegate List<DbCmItemBehavior> ReadAllCmItemBehaviorsInterceptor(int revCtrID);
}
