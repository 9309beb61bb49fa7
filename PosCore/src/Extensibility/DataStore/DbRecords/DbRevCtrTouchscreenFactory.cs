#region Using directives

using System;
using ObjectServerDataAccessCore;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Database factory class for RevCtr Touchscreen Type
    /// </summary>
    internal class DbRevCtrTouchscreenFactory
    {
        /// <summary>
        /// Create the DbRevCtrTouchscreen, either by using the source if provided, or call DataStoreClient methods on 'this' to getch the data.
        /// </summary>
        /// <param name="ds">The DataStore so that child records can be created.</param>
        /// <param name="wkstaRvcTouchscrnID">Database key to DbRevCtrTouchscreen</param>
        /// <param name="source">source DbRevCtrTouchscreen; if available; use it, otherwise, call DataStoreClient methods on 'this' to getch the data.
        /// </param>
        internal static DbRevCtrTouchscreen Create(DataStoreClient ds, int wkstaRvcTouchscrnID, System.Object source)
        {
            // Build an empty touchscreen record and fill it from one raw row.
            DbRevCtrTouchscreen dbo = new DbRevCtrTouchscreen();

            WORKSTATION_REV_CTR_TOUCHSCRN c = null;
            // A source of the matching raw type skips the lookup; any other value, null included,
            // makes the factory search by wkstaRvcTouchscrnID.
            if (source is WORKSTATION_REV_CTR_TOUCHSCRN)
            {
                c = (WORKSTATION_REV_CTR_TOUCHSCRN)source;
            }
            else
            {
                /* call all the raw record classes to retrieve data from database. */
                if ((c = ds.Find_WORKSTATION_REV_CTR_TOUCHSCRN_By_WkstaRvcTouchscrnID(wkstaRvcTouchscrnID)) == null)
                {
                    // A missing row is an error here, not an empty result; the message names the
                    // key that failed.
                    string message = "'Find_WORKSTATION_REV_CTR_TOUCHSCRN_By_WkstaRvcTouchscrnID( wkstaRvcTouchscrnID )' called with " + wkstaRvcTouchscrnID;
                    throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.WORKSTATION_REV_CTR_TOUCHSCRN);
                }
            }

            /* pass all the data to the Db* classes so that the Details class can access the data as needed. */
            dbo.WkstaRvcTouchscrnID = new DbKey.WkstaRvcTouchscrnID(c.WkstaRvcTouchscrnID);
            dbo.HierStrucID = new DbKey.HierStrucID(c.HierStrucID);
            dbo.WorkstationID = new DbKey.WorkstationID(c.WorkstationID);
            // WkstaRvcTscrnIndex and TouchscreenObjNum are copied as plain numbers, while the
            // workstation and revenue centre links are wrapped as typed keys.
            dbo.WkstaRvcTscrnIndex = c.WkstaRvcTscrnIndex;
            dbo.RevCtrID = new DbKey.RevCtrID(c.RevCtrID);
            dbo.TouchscreenObjNum = c.TouchscreenObjNum;

            return dbo;
        }
    }
}
