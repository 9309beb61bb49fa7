/*
 * Holds one EMPLOYEE_CLASS_TOUCHSCREEN row: the device type and default touchscreen number as
 * ints, and the row, hierarchy and employee class keys as key objects. ReferencesFile recognises
 * the table name in any case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbEmployeeClassTouchscreen : DbRecordBase
    {
        public int DeviceType;
        public int DfltTouchscreen;

        /// <summary>
        /// Compares the upper-cased args, so mixed case matches; null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "EMPLOYEE_CLASS_TOUCHSCREEN")
            {
                return true;
            }

               return false;
        }

        public DbKey.EmpClassTouchscrnID EmpClassTouchscrnID = new DbKey.EmpClassTouchscrnID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.EmpClassID EmpClassID = new DbKey.EmpClassID();
    }
}
