/*
 * Holds one event schedule definition: the service and named event involved, the frequency
 * settings and the active window. The freq_ fields use the codes given in their comments.
 * ChainScheduleFromScheduleID has the same key type as ScheduleID, so it can refer to another
 * schedule. ObjectNumber is the only value exposed through the base accessor overrides.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbEventSchedule : DbRecordBase
    {

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "EVENT_SCHEDULE")
            {
                return true;
            }
            return false;
        }

        public DbKey.ScheduleID ScheduleID = new DbKey.ScheduleID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID(); //formerly hier_struc_id
        public DbKey.ServiceID ServiceID = new DbKey.ServiceID(); //formerly trn_lmt_id
        public DbKey.ScheduleID ChainScheduleFromScheduleID = new DbKey.ScheduleID(); //formerly from_sch_id
        public DbKey.StringNumberID NameID = new DbKey.StringNumberID(); //formerly stng_init_nmbr_id
        public string Guid;
        public short ServiceType;
        public string EventName; //formerly eventName
        public string EventData; //formerly eventData
        public int event_duration_seconds;

        //0=DAILY, 1=WEEKLY, 2=MONTHLY, 3=MONTHLY_REL
        public int freq_type;
        public int freq_interval;

        //1=ONCE, 2=MINUTE_FREQUENCY, 4=HOUR_FREQUENCY
        public int freq_subday_type;
        public int freq_subday_interval;

        //0=False, 1=1st, 2=2nd, 3=3rd, 4=4th, 5=Last
        public int freq_relative_interval;
        public int freq_recurrence_factor;
        /// <summary>
        /// These dates and times, and the next-run values below, are plain ints rather than
        /// DateTime. This differs from the StartDateTime and EndDateTime fields of
        /// DbEventScheduleInstance.
        /// </summary>
        public int active_start_date;
        public int active_end_date;
        public int active_start_time;
        public int active_end_time;
        public int next_run_date;
        public int next_run_time;
        /// <summary>
        /// Stored as an int, not a bool.
        /// </summary>
        public int Enabled;
        public int TZIndex;
        public int ObjectNumber; //formerly intrnl_no

        /// <summary>
        /// Lets base-class code read ObjectNumber. This record offers no name or key override.
        /// </summary>
        public override int GetObjectNumber() { return ObjectNumber; }
        public override bool SupportsObjectNumber() { return true; }
    }

}
