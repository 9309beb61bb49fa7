/*
 * Builds a DbChangeSet by reading a change set's timetable rows from the data store and filling
 * only its timetable list. Each raw CHANGE_SET_TIMETABLE row becomes one DbChangeSetTimetable. Its
 * own ID is wrapped as a typed key, and the other columns are copied as they are.
 */
using System.Collections.Generic;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;


namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    class DbChangeSetFactory
    {
        internal static DbChangeSet Create(DataStoreClient ds, int changeSetID, object source)
        {
            var dbChangeSet = new DbChangeSet();

            // The source argument is not read here, and the rows are always fetched by
            // changeSetID.
            List<CHANGE_SET_TIMETABLE> recs = ds.Find_CHANGE_SET_TIMETABLE_List_By_ChangeSetID(changeSetID);
            dbChangeSet.ChangeSetTimetable = new List<DbChangeSetTimetable>();
            
            foreach (var rec in recs)
            {
                var dbChangeSetTimeTable = new DbChangeSetTimetable();
                // Each entry is added to the list before its fields are set, so the list keeps the
                // order the query returned. An empty query result leaves an empty list, not a null
                // one.
                dbChangeSet.ChangeSetTimetable.Add(dbChangeSetTimeTable);

                dbChangeSetTimeTable.ChangeSetTimetableID = new DbKey.ChangeSetTimetableID(rec.ChangeSetTimetableID);

                dbChangeSetTimeTable.StartTime = rec.StartTime;
                dbChangeSetTimeTable.EndTime = rec.EndTime;
                dbChangeSetTimeTable.TimeIsLocal = rec.TimeIsLocal;
                dbChangeSetTimeTable.MinLeadTime = rec.MinLeadTime;
                dbChangeSetTimeTable.MaxLeadTime = rec.MaxLeadTime;
                dbChangeSetTimeTable.ChangeSetID = rec.ChangeSetID;
                dbChangeSetTimeTable.HierStrucID = rec.HierStrucID;
            }

            return dbChangeSet;
        }
    }
}
