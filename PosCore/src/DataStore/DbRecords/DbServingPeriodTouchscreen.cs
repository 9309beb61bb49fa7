/*
 * Holds one serving period touchscreen row giving a ServingPeriodID its TouchscreenObjNum and
 * OrderingTsObjNum for a DeviceType; ReferencesFile matches SERVING_PERIOD_TOUCHSCREEN in any
 * case.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbServingPeriodTouchscreen : DbRecordBase
    {
        public DbKey.SrvPerTouchscrnID SrvPerTouchscrnID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.ServingPeriodID ServingPeriodID;
        public int DeviceType;
        public int TouchscreenObjNum;
        public int OrderingTsObjNum;
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "SERVING_PERIOD_TOUCHSCREEN") return true;
            return false;
        }
    }
}
