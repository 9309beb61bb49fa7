/*
 * Converts one raw TIMECARD record into a DbTimecard. It uses source directly when it is that
 * record type and otherwise looks the record up by the 64-bit timecardID, which throws
 * PartNotFound on a miss.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbTimecardFactory {
        internal static DbTimecard Create(DataStoreClient ds, long timecardID, object source)
        {
            var retval = new DbTimecard();

            RawRecords.TIMECARD r = null;
            if (source is RawRecords.TIMECARD)
            {
                r = ((RawRecords.TIMECARD)source);
            }
            else if ((r = ds.Find_TIMECARD_By_TimecardID(timecardID)) == null)
            {
                // received request to create with key we can't find...
                string message = "'Find_TIMECARD_By_TimecardID( timecardID )' called with " + timecardID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.TIMECARD);
            }

            // Translate raw record into DB object.
            retval.TimecardID = new DbKey.TimecardID(r.TimecardID);
            retval.HierStrucID = new DbKey.HierStrucID(r.HierStrucID);
            retval.EmployeeID = new DbKey.EmployeeID(r.EmployeeID);
            // Status and ClockStatus are copied as raw values, not wrapped in Bits, and nothing
            // checks that they agree with each other or with BreakClockOut.
            retval.Status = r.Status;
            retval.ActiveRate = r.ActiveRate;
            retval.BreakClockOut = r.BreakClockOut;
            retval.PrintTime = r.PrintTime;
            retval.PrintVersion = r.PrintVersion;
            retval.LineFind = r.LineFind;
            retval.Page = r.Page;
            retval.ClockStatus = r.ClockStatus;
            // The job code and the employee stay keys only; neither record is loaded from the data
            // store.
            retval.JobCodeID = new DbKey.JobCodeID(r.JobCodeID);

            return retval;
        }
    }
}
