/*
 * Holds one operator touchscreen row pairing an OperatorID with a DeviceType and
 * TouchscreenObjNum; ReferencesFile matches OPERATOR_TOUCHSCREEN in any letter case.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbOperatorTouchscreen : DbRecordBase
    {
        public DbKey.OperTouchscrnID OperTouchscrnID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.OperatorID OperatorID;
        public int DeviceType;
        public int TouchscreenObjNum;
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "OPERATOR_TOUCHSCREEN") return true;
            return false;
        }
    }
}
