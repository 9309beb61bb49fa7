/*
 * Holds one run of a scheduled event. RunStatus tracks the run's state using the codes noted above
 * it, and the start and end times are held as DateTime. ReferencesFile matches
 * EVENT_SCHEDULE_INSTANCE in any letter case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbEventScheduleInstance : DbRecordBase
    {

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "EVENT_SCHEDULE_INSTANCE")
            {
                return true;
            }
            return false;
        }

        public DbKey.ScheduleInstanceID ScheduleInstanceID = new DbKey.ScheduleInstanceID();
        public string Guid;
        /// <summary>
        /// HierStrucID, ScheduleID and ServiceID are plain numbers here, not the DbKey types that
        /// DbEventSchedule uses for the same names.
        /// </summary>
        public long HierStrucID;
        public int ScheduleID;
        public int ServiceID;
        public short ServiceType; //0=Webserver, 1=Application, 2=POS
        public string EventName; //formerly eventName
        public string EventData; //formerly eventData

        //0=Pending, 1=Started, 2=Success, 3=Error, 4=Archiving
        public int RunStatus;
        public DateTime StartDateTime;
        public DateTime EndDateTime;
    }
}
