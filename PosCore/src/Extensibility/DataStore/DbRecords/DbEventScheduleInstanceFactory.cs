/*
 * Produces a DbEventScheduleInstance from an EVENT_SCHEDULE_INSTANCE raw record, using the record
 * handed in as source or otherwise fetching it by scheduleInstanceID and throwing PartNotFound if
 * it is absent. Only the instance's own id is wrapped in a DbKey; all other columns are copied
 * over directly.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbEventScheduleInstanceFactory
    {
        internal static DbEventScheduleInstance Create( DataStoreClient ds, 
                                                        int             scheduleInstanceID,
                                                        object          source)
        {
            DbEventScheduleInstance cLocalDbRecord = new DbEventScheduleInstance();
            EVENT_SCHEDULE_INSTANCE cRawRecord;

            // A source of another type, or null, triggers the lookup; a matching source makes
            // scheduleInstanceID irrelevant.
            if ( source is RawRecords.EVENT_SCHEDULE_INSTANCE ) 
            {
                cRawRecord = (RawRecords.EVENT_SCHEDULE_INSTANCE) source;
            }
            else if ( (cRawRecord = ds.Find_EVENT_SCHEDULE_INSTANCE_By_ScheduleInstanceID(scheduleInstanceID)) == null )
            {
                string error = $"'Find_EVENT_SCHEDULE_INSTANCE_By_ScheduleInstanceID( scheduleInstanceID )' called with {scheduleInstanceID}";
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, error, RawFileType.EVENT_SCHEDULE_INSTANCE);
            }

            cLocalDbRecord.ScheduleInstanceID = new DbKey.ScheduleInstanceID( cRawRecord.ScheduleInstanceID );
            cLocalDbRecord.Guid               = cRawRecord.Guid;
            // HierStrucID, ScheduleID and ServiceID are assigned as they are, not wrapped in DbKey
            // types as DbEventScheduleFactory does, so the target properties must accept the raw
            // column types.
            cLocalDbRecord.HierStrucID        = cRawRecord.HierStrucID;
            cLocalDbRecord.ScheduleID         = cRawRecord.ScheduleID;
            cLocalDbRecord.ServiceID          = cRawRecord.ServiceID;
            cLocalDbRecord.ServiceType        = cRawRecord.ServiceType;
            cLocalDbRecord.EventName          = cRawRecord.EventName;
            cLocalDbRecord.EventData          = cRawRecord.EventData;
            cLocalDbRecord.RunStatus          = cRawRecord.RunStatus;
            cLocalDbRecord.StartDateTime      = cRawRecord.StartDateTime;
            cLocalDbRecord.EndDateTime        = cRawRecord.EndDateTime;
                                   
            return cLocalDbRecord;
        }
    }
}
