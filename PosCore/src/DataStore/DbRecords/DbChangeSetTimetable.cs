/*
 * Holds one change-set timetable row with start, end and lead-time values; ReferencesFile matches
 * CHANGE_SET_TIMETABLE in any letter case.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    using System;

    public class DbChangeSetTimetable : DbRecordBase
    {
        public DbKey.ChangeSetTimetableID ChangeSetTimetableID;
        public DateTime StartTime;
        public DateTime EndTime;
        public string TimeIsLocal;
        public DateTime MinLeadTime;
        public DateTime MaxLeadTime;
        /// <summary>
        /// ChangeSetID and HierStrucID are held as plain int and long, not as DbKey wrappers like
        /// ChangeSetTimetableID.
        /// </summary>
        public int ChangeSetID;
        public long HierStrucID;
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CHANGE_SET_TIMETABLE") return true;
            return false;
        }
    }
}
