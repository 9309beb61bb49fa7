/*
 * Maps an EVENT_SCHEDULE raw record onto a DbEventSchedule, using either the record given as
 * source or one fetched by scheduleID, and fails with PartNotFound when the fetch returns null. Id
 * columns become DbKey values. Every scheduling column, from the freq_ fields to the active and
 * next-run dates and times, is copied across unchanged, so the schedule record keeps the raw
 * encoding of its timing fields.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbEventScheduleFactory
    {
        internal static DbEventSchedule Create( DataStoreClient ds, 
                                                int             scheduleID,
                                                object          source)
        {
            DbEventSchedule cLocalDbRecord = new DbEventSchedule();
            EVENT_SCHEDULE cRawRecord;

            // When source already is the raw schedule, scheduleID is not read at all.
            if ( source is RawRecords.EVENT_SCHEDULE ) 
            { 
                cRawRecord = (RawRecords.EVENT_SCHEDULE) source;
            }
            else if ( (cRawRecord = ds.Find_EVENT_SCHEDULE_By_ScheduleID(scheduleID)) == null )
            {
                // The message carries the id that was asked for, so a missing schedule 7 reports
                // 'called with 7'.
                string error = $"'Find_EVENT_SCHEDULE_By_ScheduleID( scheduleID )' called with {scheduleID}";
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, error, RawFileType.EVENT_SCHEDULE);
            }

            cLocalDbRecord.ScheduleID                  = new DbKey.ScheduleID( cRawRecord.ScheduleID );
            cLocalDbRecord.Guid                        = cRawRecord.Guid;
            cLocalDbRecord.HierStrucID                 = new DbKey.HierStrucID( cRawRecord.HierStrucID );
            cLocalDbRecord.ServiceID                   = new DbKey.ServiceID( cRawRecord.ServiceID );
            cLocalDbRecord.ServiceType                 = cRawRecord.ServiceType;
            cLocalDbRecord.EventName                   = cRawRecord.EventName;
            cLocalDbRecord.EventData                   = cRawRecord.EventData;
            // The chained-from schedule reference is wrapped in the same ScheduleID key type as
            // the record's own id.
            cLocalDbRecord.ChainScheduleFromScheduleID = new DbKey.ScheduleID( cRawRecord.ChainScheduleFromScheduleID );
            // Duration, frequency and active-window values are copied without conversion or range
            // checks.
            cLocalDbRecord.event_duration_seconds      = cRawRecord.event_duration_seconds;
            cLocalDbRecord.freq_type                   = cRawRecord.freq_type;
            cLocalDbRecord.freq_interval               = cRawRecord.freq_interval;
            cLocalDbRecord.freq_subday_type            = cRawRecord.freq_subday_type;
            cLocalDbRecord.freq_subday_interval        = cRawRecord.freq_subday_interval;
            cLocalDbRecord.freq_relative_interval      = cRawRecord.freq_relative_interval;
            cLocalDbRecord.freq_recurrence_factor      = cRawRecord.freq_recurrence_factor;
            cLocalDbRecord.active_start_date           = cRawRecord.active_start_date;
            cLocalDbRecord.active_end_date             = cRawRecord.active_end_date;
            cLocalDbRecord.active_start_time           = cRawRecord.active_start_time;
            cLocalDbRecord.active_end_time             = cRawRecord.active_end_time;
            cLocalDbRecord.next_run_date               = cRawRecord.next_run_date;
            cLocalDbRecord.next_run_time               = cRawRecord.next_run_time;
            cLocalDbRecord.Enabled                     = cRawRecord.Enabled;
            cLocalDbRecord.TZIndex                     = cRawRecord.TZIndex;
            cLocalDbRecord.ObjectNumber                = cRawRecord.ObjectNumber;
            // NameID is kept as a StringNumberID key here; no name text is initialized from it,
            // unlike the factories that call Initialize.
            cLocalDbRecord.NameID                      = new DbKey.StringNumberID( cRawRecord.NameID );
           
            return cLocalDbRecord;
        }
    }
}
