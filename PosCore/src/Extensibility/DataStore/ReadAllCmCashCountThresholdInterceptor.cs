/*
 * Declares a delegate type that takes an integer revCtrID and a CmCashCountThresholdID key from
 * DbKey, and returns a list of DbCmCashCountThreshold records; unlike most other delegates here,
 * it takes a key besides revCtrID.
 */
using System.Collections.Generic;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.Extensibility.DataStore {
    public delegate List<DbCmCashCountThreshold> ReadAllCmCashCountThresholdInterceptor(int revCtrID, CmCashCountThresholdID cmCashCountThresholdId);
}
