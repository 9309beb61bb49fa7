namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using System.Collections.Generic;

    using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

    /// <summary>
    /// Creates DB Records from <see cref="RawRecords.SERVING_PERIOD" />s, reading raw data files as necessary.  
    /// </summary>
    internal class DbServingPeriodFactory
    {
        /// <summary>
        /// Create the DB Record, with all it's children, from a raw record and database reads as necessary.
        /// </summary>
        /// <param name="ds">
        /// The <see cref="DataStoreClient" /> associated with the current transaction.
        /// </param>
        /// <param name="servingPeriodID">
        /// The primary key for the ServingPeriod.
        /// </param>
        /// <param name="source">
        /// The raw database record if already read from the database, otherwise null.
        /// </param>
        /// <returns>
        /// An initialized <see cref="DbServingPeriod" />, possibly with children.
        /// </returns>
        /// <exception cref="DataStoreFailedException">
        /// The raw recored is missing a required field, or one of the reads failed. 
        /// </exception>
        internal static DbServingPeriod Create(DataStoreClient ds, int servingPeriodID, object source)
        {
            DbServingPeriod dbServingPeriod = new DbServingPeriod();

            SERVING_PERIOD servingPeriod = null;

            // A supplied SERVING_PERIOD row bypasses the lookup; servingPeriodID is still used for
            // the touchscreen query below, so both must name the same serving period.
            if (source is SERVING_PERIOD)
            {
                servingPeriod = (SERVING_PERIOD)source;
            }
            else if ((servingPeriod = ds.Find_SERVING_PERIOD_By_ServingPeriodID(servingPeriodID)) == null)
            {
                string errorMessage = "'Find_SERVING_PERIOD_By_ServingPeriodID( servingPeriodID )' called with " + servingPeriodID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, errorMessage, RawFileType.SERVING_PERIOD);
            }

            dbServingPeriod.ServingPeriodID = new DbKey.ServingPeriodID(servingPeriod.ServingPeriodID);
            dbServingPeriod.HierStrucID = new DbKey.HierStrucID(servingPeriod.HierStrucID);
            dbServingPeriod.ObjectNumber = servingPeriod.ObjectNumber;
            dbServingPeriod.PeriodID = new DbKey.PeriodID(servingPeriod.PeriodID);
            dbServingPeriod.TrkGrpID = new DbKey.TrkGrpID(servingPeriod.TrkGrpID);
            dbServingPeriod.TableCount = servingPeriod.TableCount;
            // The raw option field is wrapped as bit flags; TaxMask is copied as a plain value
            // instead.
            dbServingPeriod.OptionBits = new Bits(servingPeriod.OptionBits);
            dbServingPeriod.TaxMask = servingPeriod.TaxMask;
            dbServingPeriod.MainLevelIndex = servingPeriod.MainLevelIndex;
            dbServingPeriod.SubLevelIndex = servingPeriod.SubLevelIndex;

            // A missing PERIOD row is tolerated here too: the serving period is still returned,
            // but without its name and period details.
            RawRecords.PERIOD period;
            // This depends on PeriodID having been assigned above.
            if ((period = ds.Find_PERIOD_By_PeriodID(dbServingPeriod.PeriodID)) != null)
            {
                dbServingPeriod.Name.Initialize(ds, period.NameID);
                dbServingPeriod.Period.SetPeriod(ds, dbServingPeriod, period);
            }

            // Touchscreen rows are queried by the caller's servingPeriodID, not by the ID read
            // from the row.
            List<SERVING_PERIOD_TOUCHSCREEN> SERVING_PERIOD_TOUCHSCREENs = ds.Find_SERVING_PERIOD_TOUCHSCREEN_List_By_ServingPeriodID(servingPeriodID);
            // The list is always created, so a serving period with no touchscreen rows yields an
            // empty list rather than null.
            dbServingPeriod.Touchscreens = new List<DbServingPeriodTouchscreen>();
            foreach (SERVING_PERIOD_TOUCHSCREEN servingPeriodTouchscreen in SERVING_PERIOD_TOUCHSCREENs)
            {
                DbServingPeriodTouchscreen dbServingPeriodTouchscreen = new DbServingPeriodTouchscreen();
                dbServingPeriod.Touchscreens.Add(dbServingPeriodTouchscreen);

                dbServingPeriodTouchscreen.SrvPerTouchscrnID = new DbKey.SrvPerTouchscrnID(servingPeriodTouchscreen.SrvPerTouchscrnID);
                dbServingPeriodTouchscreen.HierStrucID = new DbKey.HierStrucID(servingPeriodTouchscreen.HierStrucID);
                dbServingPeriodTouchscreen.ServingPeriodID = new DbKey.ServingPeriodID(servingPeriodTouchscreen.ServingPeriodID);
                dbServingPeriodTouchscreen.DeviceType = servingPeriodTouchscreen.DeviceType;
                dbServingPeriodTouchscreen.TouchscreenObjNum = servingPeriodTouchscreen.TouchscreenObjNum;
                dbServingPeriodTouchscreen.OrderingTsObjNum = servingPeriodTouchscreen.OrderingTsObjNum;
            }

            return dbServingPeriod;
        }
    }
}
