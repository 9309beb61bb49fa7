/*
 * Builds an in-memory change set by asking the data store client for every CHANGE_SET_TIMETABLE
 * row tied to one change-set ID and turning each row into a DbChangeSetTimetable entry. Only the
 * timetable list is filled, and Create does not read its source argument.
 */
using System.Collections.Generic;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbChangeSet : DbRecordBase
    {
        public const string TableName = "CHANGE_SET";

        /// <summary>
        /// Create fills this list in the order the data store returns rows, and it stays empty when
        /// no timetable row matches the ID.
        /// </summary>
        public List<DbChangeSetTimetable> ChangeSetTimetable = new List<DbChangeSetTimetable>();
        
        /// <summary>
        /// The match ignores case, so "change_set_timetable" also returns true; a null name throws
        /// at ToUpper.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CHANGE_SET_TIMETABLE") { return true; }
            return false;
        }

        internal static DbChangeSet Create(DataStoreClient ds, int changeSetID, object source)
        {
            DbChangeSet changeSet = new DbChangeSet();

            List<CHANGE_SET_TIMETABLE> rawRecords = ds.Find_CHANGE_SET_TIMETABLE_List_By_ChangeSetID(changeSetID);
            changeSet.ChangeSetTimetable = new List<DbChangeSetTimetable>();
            foreach (CHANGE_SET_TIMETABLE rawRecord in rawRecords)
            {
                DbChangeSetTimetable timetable = new DbChangeSetTimetable();
                // The entry goes into the list before its fields are set, and the list holds the
                // same reference, so the assignments below still show up in it.
                changeSet.ChangeSetTimetable.Add(timetable);
                timetable.ChangeSetTimetableID = new DbKey.ChangeSetTimetableID(rawRecord.ChangeSetTimetableID);
                timetable.StartTime            = rawRecord.StartTime;
                timetable.EndTime              = rawRecord.EndTime;
                timetable.TimeIsLocal          = rawRecord.TimeIsLocal;
                timetable.MinLeadTime          = rawRecord.MinLeadTime;
                timetable.MaxLeadTime          = rawRecord.MaxLeadTime;
                timetable.ChangeSetID          = rawRecord.ChangeSetID;
                timetable.HierStrucID          = rawRecord.HierStrucID;
            }

            return changeSet;
        }
    }
}
