/*
 * Holds one period instance row, keyed by three DbKey fields created at construction, with its
 * timing values and a table-name check.
 */
using System;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    [Serializable()]
    public class DbPeriodInstance : DbRecordBase
    {

        public DbKey.PeriodInstID PeriodInstID = new DbKey.PeriodInstID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.PeriodID PeriodID = new DbKey.PeriodID();
        public DateTime StartTime;
        public DateTime EndTime;
        public DateTime BusinessDate;
        public DateTime LocalStartTime;
        public DateTime LocalEndTime;
        /// <summary>
        /// A plain long, unlike the DbKey-typed PeriodInstID above; it reads zero until assigned.
        /// </summary>
        public long PrevPeriodInstID;

        public new static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "PERIOD_INSTANCE")
                return true;
            else
                return false;
        }
    }


}
