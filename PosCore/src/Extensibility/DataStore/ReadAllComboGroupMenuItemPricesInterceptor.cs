/*
 * Declares a delegate type that takes an integer revCtrID and returns a list of
 * DbComboGroupMenuItemPrice records.
 */
using System.Collections.Generic;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.DataStore {
    public delegate List<DbComboGroupMenuItemPrice> ReadAllComboGroupMenuItemPricesInterceptor(int revCtrID);
}
