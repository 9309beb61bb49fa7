/*
 * Declares a delegate type that takes an integer revCtrID and a CmItemID key from DbKey, and
 * returns a list of DbCmItemItem records.
 */
using System.Collections.Generic;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.Extensibility.DataStore {
    public delegate List<DbCmItemItem> ReadAllCmItemUnitsByItemInterceptor(int revCtrID, CmItemID cmItemId);
}
