/*
 * Builds a time period record from a raw TIME_PERIOD row, then joins the PERIOD row that the
 * record points at to fill Name and Period. The join runs only after the main row is copied,
 * because it needs result.PeriodID. A missing PERIOD row is not an error. ReferencesFile also
 * matches PERIOD, since Create reads that file.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbTimePeriod : DbRecordBase
    {
        static public bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "TIME_PERIOD") { return true; }
            if (args.ToUpper() == "PERIOD") { return true; }
            return false;
        }

        // Attributes
        public DbKey.TimePeriodID TimePeriodID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbKey.PeriodID PeriodID;
        public bool NoOverhead;
        public DbKey.TrkGrpID TrkGrpID;
        // related
        public DbStringEntry Name; // from PERIOD.NameID (read-only)
        /// <summary>
        /// Never null: the initializer creates it, and Create calls SetPeriod on it only when the
        /// PERIOD row exists.
        /// </summary>
        public ServingPeriodPeriod Period = new ServingPeriodPeriod();

        /// <summary>
        /// Name is filled from PERIOD, but this class overrides neither GetName nor SupportsName,
        /// so those calls go to DbRecordBase.
        /// </summary>
        public override int GetObjectNumber() { return this.ObjectNumber; }
        public override bool SupportsObjectNumber() { return true; }


        internal static DbTimePeriod Create(DataStoreClient ds, int timePeriodID, object source)
        {
            DbTimePeriod result = new DbTimePeriod();
            if (source is RawRecords.TIME_PERIOD)
            {
                RawRecords.TIME_PERIOD raw = (RawRecords.TIME_PERIOD)source;
                result.TimePeriodID = new DbKey.TimePeriodID(raw.TimePeriodID);
                result.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                result.ObjectNumber = raw.ObjectNumber;
                result.PeriodID = new DbKey.PeriodID(raw.PeriodID);
                result.NoOverhead = raw.NoOverhead;
                result.TrkGrpID = new DbKey.TrkGrpID(raw.TrkGrpID);
            }
            else { throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "TIME_PERIOD", RawFileType.TIME_PERIOD); }

            // When no PERIOD row matches, Name and Period keep their defaults and the record is
            // still returned.
            RawRecords.PERIOD raw_PERIOD = ds.Find_PERIOD_By_PeriodID((int)result.PeriodID);
            if (raw_PERIOD != null)
            {
                result.Name.Initialize(ds, raw_PERIOD.NameID);
                // SetPeriod receives the record itself along with the raw PERIOD row.
                result.Period.SetPeriod(ds, result, raw_PERIOD);
            }
            return result;
        }}
}
