/*
 * Copies a raw EVENT_SCHEDULE row into a DbEventSchedule field for field. Identifiers are wrapped
 * in DbKey types, and the scheduling values stay plain integers. Create does not validate or
 * interpret the frequency, active-window or next-run fields, so consumers read them as stored. The
 * record exposes its object number through the base-class override but does not override the name
 * members.
 */
using System;

using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbEventSchedule : DbRecordBase
    {
        public DbKey.ScheduleID ScheduleID;
        public string Guid;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.ServiceID ServiceID;
        public short ServiceType;
        public string EventName;
        public string EventData;
        /// <summary>
        /// Wrapped as a ScheduleID, so it refers to another schedule by the same key type as
        /// ScheduleID itself.
        /// </summary>
        public DbKey.ScheduleID ChainScheduleFromScheduleID;
        public int event_duration_seconds;
        /// <summary>
        /// These frequency fields, like the date and time fields below, are copied unchanged as
        /// integers, in whatever encoding the raw row uses.
        /// </summary>
        public int freq_type;
        public int freq_interval;
        public int freq_subday_type;
        public int freq_subday_interval;
        public int freq_relative_interval;
        public int freq_recurrence_factor;
        public int active_start_date;
        public int active_end_date;
        public int active_start_time;
        public int active_end_time;
        public int next_run_date;
        public int next_run_time;
        /// <summary>
        /// Held as an int, not a bool, so any value in the raw row passes through unchanged.
        /// </summary>
        public int Enabled;
        public int TZIndex;
        public int ObjectNumber;
        /// <summary>
        /// Kept as a raw string-number key instead of a DbStringEntry, so this record never
        /// resolves its name text, unlike the records that override GetName.
        /// </summary>
        public DbKey.StringNumberID NameID;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "EVENT_SCHEDULE")
            {
                return true;
            }

            return false;
        }

        public override int GetObjectNumber()
        {
            return this.ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        /// <summary>
        /// Every field comes from source. A source of another type, or null, raises
        /// DataStoreFailedException with PartNotFound.
        /// </summary>
        internal static DbEventSchedule Create(DataStoreClient ds, int scheduleID, object source)
        {
            DbEventSchedule retVal = new DbEventSchedule();

            if (source is EVENT_SCHEDULE)
            {
                EVENT_SCHEDULE Raw_EventSchedule = (EVENT_SCHEDULE)source;

                retVal.ScheduleID = new DbKey.ScheduleID(Raw_EventSchedule.ScheduleID);
                retVal.Guid = Raw_EventSchedule.Guid;
                retVal.HierStrucID = new DbKey.HierStrucID(Raw_EventSchedule.HierStrucID);
                retVal.ServiceID = new DbKey.ServiceID(Raw_EventSchedule.ServiceID);
                retVal.ServiceType = Raw_EventSchedule.ServiceType;
                retVal.EventName = Raw_EventSchedule.EventName;
                retVal.EventData = Raw_EventSchedule.EventData;
                retVal.ChainScheduleFromScheduleID = new DbKey.ScheduleID(Raw_EventSchedule.ChainScheduleFromScheduleID);
                retVal.event_duration_seconds = Raw_EventSchedule.event_duration_seconds;
                retVal.freq_type = Raw_EventSchedule.freq_type;
                retVal.freq_interval = Raw_EventSchedule.freq_interval;
                retVal.freq_subday_type = Raw_EventSchedule.freq_subday_type;
                retVal.freq_subday_interval = Raw_EventSchedule.freq_subday_interval;
                retVal.freq_relative_interval = Raw_EventSchedule.freq_relative_interval;
                retVal.freq_recurrence_factor = Raw_EventSchedule.freq_recurrence_factor;
                retVal.active_start_date = Raw_EventSchedule.active_start_date;
                retVal.active_end_date = Raw_EventSchedule.active_end_date;
                retVal.active_start_time = Raw_EventSchedule.active_start_time;
                retVal.active_end_time = Raw_EventSchedule.active_end_time;
                retVal.next_run_date = Raw_EventSchedule.next_run_date;
                retVal.next_run_time = Raw_EventSchedule.next_run_time;
                retVal.Enabled = Raw_EventSchedule.Enabled;
                retVal.TZIndex = Raw_EventSchedule.TZIndex;
                retVal.ObjectNumber = Raw_EventSchedule.ObjectNumber;
                retVal.NameID = new DbKey.StringNumberID(Raw_EventSchedule.NameID);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "EVENT_SCHEDULE", RawFileType.EVENT_SCHEDULE);
            }

            return retVal;
        }
    }
}
