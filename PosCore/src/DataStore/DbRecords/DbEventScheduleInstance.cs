/*
 * Maps a raw EVENT_SCHEDULE_INSTANCE row onto a DbEventScheduleInstance, one field per raw column.
 * Only ScheduleInstanceID is wrapped in a DbKey type. HierStrucID, ScheduleID and ServiceID stay
 * plain numbers and must be wrapped before they can be used where DbKey types are expected. None
 * of the base-class members are overridden, so object number and name support is whatever
 * DbRecordBase defines.
 */
using System;

using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbEventScheduleInstance : DbRecordBase
    {
        public DbKey.ScheduleInstanceID ScheduleInstanceID;
        public string Guid;
        public long HierStrucID;
        public int ScheduleID;
        public int ServiceID;
        public short ServiceType;
        public string EventName;
        public string EventData;
        /// <summary>
        /// RunStatus and the two DateTime fields are copied as stored; the record does not derive a
        /// status from the times.
        /// </summary>
        public int RunStatus;
        public DateTime StartDateTime;
        public DateTime EndDateTime;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "EVENT_SCHEDULE_INSTANCE")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A source of any other type, or null, raises DataStoreFailedException with PartNotFound,
        /// and nothing is read from the store.
        /// </summary>
        internal static DbEventScheduleInstance Create(DataStoreClient ds, int scheduleInstanceID, object source)
        {
            DbEventScheduleInstance retVal = new DbEventScheduleInstance();

            if (source is EVENT_SCHEDULE_INSTANCE)
            {
                EVENT_SCHEDULE_INSTANCE Raw_EventScheduleInstance = (EVENT_SCHEDULE_INSTANCE)source;

                retVal.ScheduleInstanceID = new DbKey.ScheduleInstanceID(Raw_EventScheduleInstance.ScheduleInstanceID);
                retVal.Guid = Raw_EventScheduleInstance.Guid;
                retVal.HierStrucID = Raw_EventScheduleInstance.HierStrucID;
                retVal.ScheduleID = Raw_EventScheduleInstance.ScheduleID;
                retVal.ServiceID = Raw_EventScheduleInstance.ServiceID;
                retVal.ServiceType = Raw_EventScheduleInstance.ServiceType;
                retVal.EventName = Raw_EventScheduleInstance.EventName;
                retVal.EventData = Raw_EventScheduleInstance.EventData;
                retVal.RunStatus = Raw_EventScheduleInstance.RunStatus;
                retVal.StartDateTime = Raw_EventScheduleInstance.StartDateTime;
                retVal.EndDateTime = Raw_EventScheduleInstance.EndDateTime;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "EVENT_SCHEDULE_INSTANCE", RawFileType.EVENT_SCHEDULE_INSTANCE);
            }

            return retVal;
        }
    }
}
