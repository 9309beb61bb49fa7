/*
 * Holds one time period with a period key, ServingPeriodPeriod detail, a tracking group, a
 * NoOverhead switch and a name, and exposes only its object number to DbRecordBase. It shares the
 * Period type and the PERIOD table match with DbServingPeriod.
 */
using System;
using System;
using Elmetor.Data.BusinessEntities;
using System.Data.SqlClient;
using Elmetor.Platform.Cal;
using Elmetor.PosCore.Extensibility.DataStore;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbTimePeriod : DbRecordBase
    {
        public DbKey.TimePeriodID TimePeriodID = new DbKey.TimePeriodID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public int ObjectNumber;
        public DbKey.PeriodID PeriodID = new DbKey.PeriodID();
        public bool NoOverhead;
        public DbKey.TrkGrpID TrkGrpID = new DbKey.TrkGrpID();
        public ServingPeriodPeriod Period = new ServingPeriodPeriod();
        public DbStringEntry Name = new DbStringEntry();

        /// <summary>
        /// True for TIME_PERIOD and PERIOD after upper-casing, so "Time_Period" matches while
        /// SERVING_PERIOD does not.
        /// </summary>
        public static bool ReferencesFile(String args)
        {
            if (args.ToUpper() == "TIME_PERIOD")
                return true;
            if (args.ToUpper() == "PERIOD")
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
    }
}
