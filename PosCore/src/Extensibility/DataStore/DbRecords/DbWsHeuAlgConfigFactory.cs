#region Using directives

using System;
using ObjectServerDataAccessCore;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Database factory class for WS Heu Alg Config Type
    /// </summary>
    internal class DbWsHeuAlgConfigFactory
    {
        /// <summary>
        /// Create the DbWsHeuAlgConfig, either by using the source if provided, or call DataStoreClient methods on 'this' to getch the data.
        /// </summary>
        /// <param name="ds">The DataStore so that child records can be created.</param>
        /// <param name="configID">Database key to DbWsHeuAlgConfig</param>
        /// <param name="source">source DbWsHeuAlgConfig; if available; use it, otherwise, call DataStoreClient methods on 'this' to getch the data.
        /// </param>
        internal static DbWsHeuAlgConfig Create(DataStoreClient ds, int configID, System.Object source)
        {
            // Build an empty config record and fill it from one raw row.
            DbWsHeuAlgConfig dbo = new DbWsHeuAlgConfig();

            WS_HEU_ALG_CONFIG c = null;
            // A WS_HEU_ALG_CONFIG source skips the lookup; anything else, null included, searches
            // by configID.
            if (source is WS_HEU_ALG_CONFIG)
            {
                c = (WS_HEU_ALG_CONFIG)source;
            }
            else
            {
                /* call all the raw record classes to retrieve data from database. */
                if ((c = ds.Find_WS_HEU_ALG_CONFIG_By_ConfigID(configID)) == null)
                {
                    // A missing row throws and the message names the key.
                    string message = "'Find_WS_HEU_ALG_CONFIG_By_ConfigID( configID )' called with " + configID;
                    throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.WS_HEU_ALG_CONFIG);
                }
            }

            /* pass all the data to the Db* classes so that the Details class can access the data as needed. */
            dbo.ConfigID = new DbKey.ConfigID(c.ConfigID);
            // HierStrucID and WorkstationID are copied as raw values here, not wrapped in DbKey
            // types as in the other factories.
            dbo.HierStrucID = c.HierStrucID;
            dbo.WorkstationID = c.WorkstationID;
            dbo.ConfigName = c.ConfigName;
            dbo.ConfigValue = c.ConfigValue;

            return dbo;
        }
    }
}
