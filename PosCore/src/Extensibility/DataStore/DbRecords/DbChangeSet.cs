/*
 * Describes a change set record that holds a list of timetable entries, and reports through
 * ReferencesFile which database file names the record draws on.
 */
#region

using System.Collections.Generic;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbChangeSet : DbRecordBase
    {
        public List<DbChangeSetTimetable> ChangeSetTimetable = new List<DbChangeSetTimetable>();

        // ReSharper disable once RedundantAssignment
        public static bool ReferencesFile(string args)
        {
            // Database files referenced by this record...
            if (args.ToUpper() == "CHANGE_SET_TIMETABLE")
            {
                return true;
            }

            return false;
        }
    }
}
