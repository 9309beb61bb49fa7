namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

    /// <summary>
    /// Creates DB Records from <see cref="RawRecords.TIME_PERIOD" />s, reading raw data files as necessary.  
    /// </summary>
    internal class DbTimePeriodFactory
    {
        /// <summary>
        /// Create the DB Record, with all it's children, from a raw record and database reads as necessary.
        /// </summary>
        /// <param name="ds">
        /// The <see cref="DataStoreClient" /> associated with the current transaction.
        /// </param>
        /// <param name="timePeriodID">
        /// The primary key for the TimePeriod.
        /// </param>
        /// <param name="source">
        /// The raw database record if already read from the database, otherwise null.
        /// </param>
        /// <returns>
        /// An initialized <see cref="DbTimePeriod" />, possibly with children.
        /// </returns>
        /// <exception cref="DataStoreFailedException">
        /// The raw recored is missing a required field, or one of the reads failed. 
        /// </exception>
        internal static DbTimePeriod Create(DataStoreClient ds, int timePeriodID, object source)
        {
            DbTimePeriod dbTimePeriod = new DbTimePeriod();

            TIME_PERIOD timePeriod = null;

            // A supplied TIME_PERIOD row bypasses the lookup; otherwise a missing row raises
            // PartNotFound.
            if (source is TIME_PERIOD)
            {
                timePeriod = (TIME_PERIOD)source;
            }
            else if ((timePeriod = ds.Find_TIME_PERIOD_By_TimePeriodID(timePeriodID)) == null)
            {
                string errorMessage = "'Find_TIME_PERIOD_By_TimePeriodID( timePeriodID )' called with " + timePeriodID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, errorMessage, RawFileType.TIME_PERIOD);
            }

            dbTimePeriod.TimePeriodID = new DbKey.TimePeriodID(timePeriod.TimePeriodID);
            dbTimePeriod.HierStrucID = new DbKey.HierStrucID(timePeriod.HierStrucID);
            dbTimePeriod.ObjectNumber = timePeriod.ObjectNumber;
            dbTimePeriod.PeriodID = new DbKey.PeriodID(timePeriod.PeriodID);
            dbTimePeriod.NoOverhead = timePeriod.NoOverhead;
            dbTimePeriod.TrkGrpID = new DbKey.TrkGrpID(timePeriod.TrkGrpID);

            // Unlike the time period row itself, a missing PERIOD row is tolerated: Name and
            // Period are then left in whatever state the record's constructor gave them.
            RawRecords.PERIOD period;
            // The period is located through the key just copied into the record, so PeriodID must
            // be assigned before this lookup.
            if ((period = ds.Find_PERIOD_By_PeriodID(dbTimePeriod.PeriodID)) != null)
            {
                dbTimePeriod.Name.Initialize(ds, period.NameID);
                // SetPeriod receives the owning record as well as the raw period row, so it must
                // run after the record's own fields are set.
                dbTimePeriod.Period.SetPeriod(ds, dbTimePeriod, period);
            }

            return dbTimePeriod;
        }
    }
}
