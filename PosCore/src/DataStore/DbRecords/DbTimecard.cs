/*
 * Maps a raw TIMECARD row into a timecard record for one employee: status text, active rate, break
 * clock-out and print times, print bookkeeping values, clock status and job code. Create checks
 * the source type and then copies each field. The only change it makes is wrapping the three IDs
 * in DbKey types.
 */
using System;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbTimecard : DbRecordBase
   {
      static public bool ReferencesFile(string args)
      {
         if (args.ToUpper() == "TIMECARD") { return true; }
         return false;
      }

      // Attributes
       public DbKey.TimecardID TimecardID;		// CsnUI
       public DbKey.HierStrucID HierStrucID;		// FKey
       public DbKey.EmployeeID EmployeeID;		// FKey
       /// <summary>
       /// Copied verbatim; no set of allowed status values is enforced here.
       /// </summary>
       public string Status;		// String
       public int ActiveRate;		// Int2
       /// <summary>
       /// Both times are copied as is, with no time zone or default handling here.
       /// </summary>
       public DateTime BreakClockOut;		// date_time
       public DateTime PrintTime;		// date_time
       public int PrintVersion;		// Int2
       public int LineFind;		// Int2
       public int Page;		// Int2
       public int ClockStatus;		// Int2
       public DbKey.JobCodeID JobCodeID;		// FKey

        /// <summary>
        /// Null or any source other than a RawRecords.TIMECARD throws PartNotFound before any field
        /// is set.
        /// </summary>
        internal static DbTimecard Create(DataStoreClient ds, long timecardID, object source)
        {
            DbTimecard result = new DbTimecard();
            if (source is RawRecords.TIMECARD)
            {
                RawRecords.TIMECARD raw = (RawRecords.TIMECARD)source;
                result.TimecardID = new DbKey.TimecardID(raw.TimecardID);
                result.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                result.EmployeeID = new DbKey.EmployeeID(raw.EmployeeID);
                result.Status = raw.Status;
                result.ActiveRate = raw.ActiveRate;
                result.BreakClockOut = raw.BreakClockOut;
                result.PrintTime = raw.PrintTime;
                result.PrintVersion = raw.PrintVersion;
                result.LineFind = raw.LineFind;
                result.Page = raw.Page;
                result.ClockStatus = raw.ClockStatus;
                result.JobCodeID = new DbKey.JobCodeID(raw.JobCodeID);
            }
            else { throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "TIMECARD", RawFileType.TIMECARD); }

            return result;
        }
    }

}
