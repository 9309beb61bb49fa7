#region Using directives

using System;
using ObjectServerDataAccessCore;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Database factory class for Effectivity Type
    /// </summary>
    internal class DbEffectivityFactory
    {
        /// <summary>
        /// Create the DbEffectivity, either by using the source if provided, or call DataStoreClient methods on 'this' to getch the data.
        /// </summary>
        /// <param name="ds">The DataStore so that child records can be created.</param>
        /// <param name="effectivityID">Database key to DbEffectivity</param>
        /// <param name="source">source DbEffectivity; if available; use it, otherwise, call DataStoreClient methods on 'this' to getch the data.
        /// </param>
        internal static DbEffectivity Create(DataStoreClient ds, long effectivityID, System.Object source)
        {
            // Build an empty effectivity record and fill it from one raw row; the key here is a
            // long.
            DbEffectivity dbo = new DbEffectivity();

            EFFECTIVITY c = null;
            // An EFFECTIVITY source skips the lookup; any other value forces a search by
            // effectivityID.
            if (source is EFFECTIVITY)
            {
                c = (EFFECTIVITY)source;
            }
            else
            {
                /* call all the raw record classes to retrieve data from database. */
                if ((c = ds.Find_EFFECTIVITY_By_EffectivityID(effectivityID)) == null)
                {
                    // A missing row throws and the message names the key.
                    string message = "'Find_EFFECTIVITY_By_EffectivityID( effectivityID )' called with " + effectivityID;
                    throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.EFFECTIVITY);
                }
            }

            /* pass all the data to the Db* classes so that the Details class can access the data as needed. */
            dbo.EffectivityID = new DbKey.EffectivityID(c.EffectivityID);
            dbo.HierStrucID = new DbKey.HierStrucID(c.HierStrucID);
            // The date range and the daily active time window are copied separately, and this code
            // does not check that start comes before end.
            dbo.StartDateTime = c.StartDateTime;
            dbo.EndDateTime = c.EndDateTime;
            dbo.ActiveStartTime = c.ActiveStartTime;
            dbo.ActiveEndTime = c.ActiveEndTime;
            dbo.RecurrenceDayOfWeek = c.RecurrenceDayOfWeek;

            return dbo;
        }
    }
}
