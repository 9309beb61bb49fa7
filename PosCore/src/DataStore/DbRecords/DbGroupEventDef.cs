/*
 * Builds a group event definition record from one raw GROUP_EVENT_DEF row and then attaches two
 * related parts: every detail row found for the event, and the event's status row if one exists.
 * Create takes the source object as its main input and throws PartNotFound unless that object is a
 * GROUP_EVENT_DEF. The detail and status lookups use the groupEventDefID argument, not the ID
 * inside the raw row. When no status row is found, the status fields keep their default values.
 * ReferencesFile names the three raw files this record reads from, so a caller can tell which file
 * changes affect it.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Unlike the plain status record, this record merges three raw files into one object, so the
    /// status fields here are a copy taken when Create ran.
    /// </summary>
    public class DbGroupEventDef : DbRecordBase
    {
        public DbKey.GroupEventDefID GroupEventDefID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbStringEntry Name;
        public string EventCode;
        public DbKey.GroupEventTypeID GroupEventTypeID;
        public DbKey.GroupEventSubTypeID GroupEventSubTypeID;
        public DateTime StartDateTime;
        public bool StartAutoTrigger;
        public DateTime EndDateTime;
        public bool EndAutoTrigger;
        public Int64 NextGroupEventDefID;
        public Int64 Attendance;
        public Int64 PrevGroupEventDefID;
        public DateTime CancelDateTime;
        /// <summary>
        /// The status key, Status and the actual start and end times are filled only from
        /// GROUP_EVENT_STATUS, and stay at their defaults when that row is missing.
        /// </summary>
        public DbKey.GroupEventStatusID GroupEventStatusID;
        public int Status;
        public DateTime ActualStartDateTime;
        public DateTime ActualEndDateTime;
        /// <summary>
        /// This initial list is replaced inside Create, so a record built by Create never shares
        /// this instance.
        /// </summary>
        public List<DbGroupEventDefDtl> Detail = new List<DbGroupEventDefDtl>();

        public static void ReloadFile(DataStoreClient ds)
        {
            ds.ReloadFile("GROUP_EVENT_DEF");
        }

        /// <summary>
        /// The match ignores case because the argument is upper-cased first, so
        /// "group_event_status" also returns true; a null argument throws when ToUpper is called.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "GROUP_EVENT_DEF")
                return true;
            if (args.ToUpper() == "GROUP_EVENT_DEF_DTL")
                return true;
            if (args.ToUpper() == "GROUP_EVENT_STATUS")
                return true;
            return false;
        }

        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        public override DbStringEntry GetName()
        {
            return Name;
        }

        public override bool SupportsName()
        {
            return true;
        }

        /// <summary>
        /// The order of steps is: map the main row, then fetch details, then fetch the optional
        /// status row; an exception at the first step stops the later lookups.
        /// </summary>
        internal static DbGroupEventDef
        Create
        (
            DataStoreClient ds,
            Int64 groupEventDefID,
            object source
        )
        {
            DbGroupEventDef item = new DbGroupEventDef();
            if (source is GROUP_EVENT_DEF)
            {
                GROUP_EVENT_DEF rawRecord = (GROUP_EVENT_DEF)source;

                item.GroupEventDefID = new DbKey.GroupEventDefID(rawRecord.GroupEventDefID);
                item.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                item.ObjectNumber = rawRecord.ObjectNumber;
                item.Name.Initialize(ds, rawRecord.NameID);
                item.EventCode = rawRecord.EventCode;
                item.GroupEventTypeID = new DbKey.GroupEventTypeID(rawRecord.GroupEventTypeID);
                item.GroupEventSubTypeID = new DbKey.GroupEventSubTypeID(rawRecord.GroupEventSubTypeID);
                item.StartDateTime = rawRecord.StartDateTime;
                item.StartAutoTrigger = rawRecord.StartAutoTrigger;
                item.EndDateTime = rawRecord.EndDateTime;
                item.EndAutoTrigger = rawRecord.EndAutoTrigger;
                item.NextGroupEventDefID = rawRecord.NextGroupEventDefID;
                item.Attendance = rawRecord.Attendance;
                item.PrevGroupEventDefID = rawRecord.PrevGroupEventDefID;
                item.CancelDateTime = rawRecord.CancelDateTime;
            }
            else
            {
                // Any other source type, including null, ends here, because the is test fails for
                // null.
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "GROUP_EVENT_DEF", RawFileType.GROUP_EVENT_DEF);
            }

            // The lookup is keyed by the caller's groupEventDefID, so the caller must pass the
            // same ID that the raw row carries.
            List<GROUP_EVENT_DEF_DTL> list = ds.Find_GROUP_EVENT_DEF_DTL_List_By_GroupEventDefID(groupEventDefID);
            // A fresh list is built on every Create; an event with no detail rows ends up with an
            // empty list, not null.
            item.Detail = new List<DbGroupEventDefDtl>();
            foreach (GROUP_EVENT_DEF_DTL raw in list)
            {
                DbGroupEventDefDtl recordDtl = new DbGroupEventDefDtl();
                item.Detail.Add(recordDtl);

                recordDtl.GroupEventDefDtlID = new DbKey.GroupEventDefDtlID(raw.GroupEventDefDtlID);
                recordDtl.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                recordDtl.GroupEventDefID = new DbKey.GroupEventDefID(raw.GroupEventDefID);
                recordDtl.RevCtrID = new DbKey.RevCtrID(raw.RevCtrID);
                recordDtl.GroupEventAreaID = new DbKey.GroupEventAreaID(raw.GroupEventAreaID);
            }

            GROUP_EVENT_STATUS statusRaw = ds.Find_GROUP_EVENT_STATUS_By_GroupEventDefID(groupEventDefID);
            // A missing status row is not an error; only the main row is required.
            if (statusRaw != null)
            {
                item.GroupEventStatusID = new DbKey.GroupEventStatusID(statusRaw.GroupEventStatusID);
                item.Status = statusRaw.Status;
                item.ActualStartDateTime = statusRaw.ActualStartDateTime;
                item.ActualEndDateTime = statusRaw.ActualEndDateTime;
            }

            return ( item );
        }
    }
}
