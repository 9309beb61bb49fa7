/*
 * Holds one CHANGE_SET_TIMETABLE row: a start and end time, lead times and owning IDs as plain
 * values, plus a key object for the row itself. ReferencesFile matches the table name in any
 * letter case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbChangeSetTimetable : DbRecordBase
    {
        public DateTime StartTime;
        public DateTime EndTime;
        public string TimeIsLocal;
        public DateTime MinLeadTime;
        public DateTime MaxLeadTime;
        public int ChangeSetID;
        /// <summary>
        /// A raw long here, not a DbKey.HierStrucID wrapper as on the other records, so it is read
        /// and set as a bare number.
        /// </summary>
        public long HierStrucID;

        /// <summary>
        /// Upper-casing first means "Change_Set_Timetable" returns true; a null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CHANGE_SET_TIMETABLE")
            {
                return true;
            }

               return false;
        }

        public DbKey.ChangeSetTimetableID ChangeSetTimetableID = new DbKey.ChangeSetTimetableID();
    }
}
