/*
 * Copies one raw GROUP_EVENT_STATUS row into a record with typed keys. The record holds the
 * event's status value, its actual start and end times, and the time, employee, revenue center and
 * hierarchy of the last change. Create throws PartNotFound for any other source object.
 * ReferencesFile matches only the status file's own name.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// This record holds the full status row, including last-change details. The group event
    /// definition record copies only four of these fields.
    /// </summary>
    public class DbGroupEventStatus : DbRecordBase
    {
        public DbKey.GroupEventStatusID GroupEventStatusID;
        public DbKey.GroupEventDefID GroupEventDefID;
        public int Status;
        public DateTime ActualStartDateTime;
        public DateTime ActualEndDateTime;
        public DateTime LastChangeDateTime;
        public DbKey.EmployeeID LastChangeEmployeeID;
        public DbKey.RevCtrID LastChangeRevCtrID;
        public DbKey.HierStrucID HierStrucID;

        public static void ReloadFile(DataStoreClient ds)
        {
            ds.ReloadFile("GROUP_EVENT_STATUS");
        }

        /// <summary>
        /// The argument is upper-cased before comparing, so the match ignores case; a null argument
        /// throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "GROUP_EVENT_STATUS")
                return true;

            return false;
        }

        /// <summary>
        /// Every field is taken from the raw row passed as source.
        /// </summary>
        internal static DbGroupEventStatus
        Create
        (
            DataStoreClient ds,
            Int64 groupEventStatusID,
            object source
        )
        {
            DbGroupEventStatus item = new DbGroupEventStatus();
            if (source is GROUP_EVENT_STATUS)
            {
                GROUP_EVENT_STATUS rawRecord = (GROUP_EVENT_STATUS)source;

                item.GroupEventStatusID = new DbKey.GroupEventStatusID(rawRecord.GroupEventStatusID);
                item.GroupEventDefID = new DbKey.GroupEventDefID(rawRecord.GroupEventDefID);
                item.Status = rawRecord.Status;
                item.ActualStartDateTime = rawRecord.ActualStartDateTime;
                item.ActualEndDateTime = rawRecord.ActualEndDateTime;
                item.LastChangeDateTime = rawRecord.LastChangeDateTime;
                item.LastChangeEmployeeID = new DbKey.EmployeeID(rawRecord.LastChangeEmployeeID);
                item.LastChangeRevCtrID = new DbKey.RevCtrID(rawRecord.LastChangeRevCtrID);
                item.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
            }
            else
            {
                // This also covers a null source, since the is test fails for null.
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "GROUP_EVENT_STATUS", RawFileType.GROUP_EVENT_STATUS);
            }

            return (item);
        }
    }

}
