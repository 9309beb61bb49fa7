/*
 * Holds one employee class touchscreen row pairing an EmpClassID with a DeviceType and
 * DfltTouchscreen value; ReferencesFile matches EMPLOYEE_CLASS_TOUCHSCREEN in any case.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbEmployeeClassTouchscreen : DbRecordBase
    {
        public DbKey.EmpClassTouchscrnID EmpClassTouchscrnID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.EmpClassID EmpClassID;
        public int DeviceType;
        public int DfltTouchscreen;
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "EMPLOYEE_CLASS_TOUCHSCREEN") return true;
            return false;
        }
    }
}
