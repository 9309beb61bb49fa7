/*
 * Holds a timecard row for an employee and a job code, with clock status, break and print details.
 * It reports only its own table and no object number or name.
 */
using System;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    #region DbTimecard

    public class DbTimecard : DbRecordBase
    {
        /// <summary>
        /// Status is a plain string, while ClockStatus is a separate int; this class does not
        /// relate the two.
        /// </summary>
        public string Status;
        public int ActiveRate;
        public DateTime BreakClockOut;
        public DateTime PrintTime;
        public int PrintVersion;
        public int LineFind;
        public int Page;
        public int ClockStatus;

        #region Composed Database Record Fields

        public DbKey.TimecardID TimecardID = new DbKey.TimecardID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.EmployeeID EmployeeID = new DbKey.EmployeeID();
        public DbKey.JobCodeID JobCodeID = new DbKey.JobCodeID();

        #endregion Composed Database Record Fields

        /// <summary>
        /// Example: "timecard" upper-cases to "TIMECARD" and returns true.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "TIMECARD") return true;
            return false;
        }
    }

    #endregion DbTimecard
}
