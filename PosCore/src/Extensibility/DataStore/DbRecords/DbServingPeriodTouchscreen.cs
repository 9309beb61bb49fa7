/*
 * Holds one SERVING_PERIOD_TOUCHSCREEN row: a device type and two touchscreen object numbers, plus
 * the row, hierarchy and serving period keys. ReferencesFile matches the table name regardless of
 * case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbServingPeriodTouchscreen : DbRecordBase
    {
        public int DeviceType;
        public int TouchscreenObjNum;
        public int OrderingTsObjNum;

        /// <summary>
        /// Returns true for SERVING_PERIOD_TOUCHSCREEN in any case; null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "SERVING_PERIOD_TOUCHSCREEN")
            {
                return true;
            }

               return false;
        }

        public DbKey.SrvPerTouchscrnID SrvPerTouchscrnID = new DbKey.SrvPerTouchscrnID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.ServingPeriodID ServingPeriodID = new DbKey.ServingPeriodID();
    }
}
