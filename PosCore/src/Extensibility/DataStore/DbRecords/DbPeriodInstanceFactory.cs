#region Using directives

using System;
using ObjectServerDataAccessCore;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Database factory class for Period Instance Type
    /// </summary>
    internal class DbPeriodInstanceFactory
    {
        /// <summary>
        /// Create the DbPeriodInstance, either by using the source if provided, or call DataStoreClient methods on 'this' to getch the data.
        /// </summary>
        /// <param name="ds">The DataStore so that child records can be created.</param>
        /// <param name="periodInstID">Database key to DbPeriodInstance</param>
        /// <param name="source">source DbPeriodInstance; if available; use it, otherwise, call DataStoreClient methods on 'this' to getch the data.
        /// </param>
        internal static DbPeriodInstance Create(DataStoreClient ds, long periodInstID, System.Object source)
        {
            // Build an empty period instance record and fill it from one raw row; the key here is
            // a long.
            DbPeriodInstance dbo = new DbPeriodInstance();

            PERIOD_INSTANCE c = null;
            // A PERIOD_INSTANCE source skips the lookup; otherwise the row is fetched by
            // periodInstID.
            if (source is PERIOD_INSTANCE)
            {
                c = (PERIOD_INSTANCE)source;
            }
            else
            {
                /* call all the raw record classes to retrieve data from database. */
                if ((c = ds.Find_PERIOD_INSTANCE_By_PeriodInstID(periodInstID)) == null)
                {
                    // A missing row throws and the message names the key.
                    string message = "'Find_PERIOD_INSTANCE_By_PeriodInstID( periodInstID )' called with " + periodInstID;
                    throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.PERIOD_INSTANCE);
                }
            }

            /* pass all the data to the Db* classes so that the Details class can access the data as needed. */
            dbo.PeriodInstID = new DbKey.PeriodInstID(c.PeriodInstID);
            dbo.HierStrucID = new DbKey.HierStrucID(c.HierStrucID);
            dbo.PeriodID = new DbKey.PeriodID(c.PeriodID);
            dbo.StartTime = c.StartTime;
            dbo.EndTime = c.EndTime;
            dbo.BusinessDate = c.BusinessDate;
            // Both the stored times and the local times are copied, and no conversion is done
            // between them here.
            dbo.LocalStartTime = c.LocalStartTime;
            dbo.LocalEndTime = c.LocalEndTime;
            // PrevPeriodInstID is copied as a raw value, not wrapped as a PeriodInstID key like
            // the instance's own ID.
            dbo.PrevPeriodInstID = c.PrevPeriodInstID;

            return dbo;
        }
    }
}
