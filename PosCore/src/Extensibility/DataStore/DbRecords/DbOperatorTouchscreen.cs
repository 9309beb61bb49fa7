/*
 * Holds one OPERATOR_TOUCHSCREEN row: a device type and touchscreen number as ints, plus the row,
 * hierarchy and operator keys. ReferencesFile recognises the table name in any case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbOperatorTouchscreen : DbRecordBase
    {
        public int DeviceType;
        public int TouchscreenObjNum;

        /// <summary>
        /// Returns true for OPERATOR_TOUCHSCREEN in any letter case; null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "OPERATOR_TOUCHSCREEN")
            {
                return true;
            }

               return false;
        }

        public DbKey.OperTouchscrnID OperTouchscrnID = new DbKey.OperTouchscrnID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.OperatorID OperatorID = new DbKey.OperatorID();
    }
}
