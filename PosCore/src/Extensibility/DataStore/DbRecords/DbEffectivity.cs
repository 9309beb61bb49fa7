/*
 * Holds one effectivity row: two DateTime bounds, two integer active times and a recurrence
 * string, plus its name check.
 */
using System;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    [Serializable()]
    public class DbEffectivity : DbRecordBase
    {

        public DbKey.EffectivityID EffectivityID = new DbKey.EffectivityID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        /// <summary>
        /// Until assigned, DateTime fields hold DateTime.MinValue, int fields hold zero and the
        /// string holds null.
        /// </summary>
        public DateTime StartDateTime;
        public DateTime EndDateTime;
        public int ActiveStartTime;
        public int ActiveEndTime;
        public string RecurrenceDayOfWeek;

        public new static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "EFFECTIVITY")
                return true;
            else
                return false;
        }
    }
}
