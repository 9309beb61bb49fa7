#region Using directives

using System;
using ObjectServerDataAccessCore;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Database factory class for Discount Trigger Group Type
    /// </summary>
    internal class DbDiscountTriggerGroupFactory
    {
        /// <summary>
        /// Create the DbDiscountTriggerGroup, either by using the source if provided, or call DataStoreClient methods on 'this' to getch the data.
        /// </summary>
        /// <param name="ds">The DataStore so that child records can be created.</param>
        /// <param name="dscntTrgGrpID">Database key to DbDiscountTriggerGroup</param>
        /// <param name="source">source DbDiscountTriggerGroup; if available; use it, otherwise, call DataStoreClient methods on 'this' to getch the data.
        /// </param>
        internal static DbDiscountTriggerGroup Create(DataStoreClient ds, int dscntTrgGrpID, System.Object source)
        {
            // Build an empty discount trigger group record and fill it from one raw row.
            DbDiscountTriggerGroup dbo = new DbDiscountTriggerGroup();

            DISCOUNT_TRIGGER_GROUP c = null;
            // A DISCOUNT_TRIGGER_GROUP source skips the lookup; otherwise the row is fetched by
            // dscntTrgGrpID.
            if (source is DISCOUNT_TRIGGER_GROUP)
            {
                c = (DISCOUNT_TRIGGER_GROUP)source;
            }
            else
            {
                /* call all the raw record classes to retrieve data from database. */
                if ((c = ds.Find_DISCOUNT_TRIGGER_GROUP_By_DscntTrgGrpID(dscntTrgGrpID)) == null)
                {
                    // A missing row throws and the message names the key.
                    string message = "'Find_DISCOUNT_TRIGGER_GROUP_By_DscntTrgGrpID( dscntTrgGrpID )' called with " + dscntTrgGrpID;
                    throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.DISCOUNT_TRIGGER_GROUP);
                }
            }

            /* pass all the data to the Db* classes so that the Details class can access the data as needed. */
            dbo.DscntTrgGrpID = new DbKey.DscntTrgGrpID(c.DscntTrgGrpID);
            // DscntID links the group back to its discount as a typed key.
            dbo.DscntID = new DbKey.DscntID(c.DscntID);
            dbo.HierStrucID = new DbKey.HierStrucID(c.HierStrucID);
            // The menu item group and the condiment group are kept as object numbers, not database
            // keys.
            dbo.MIGroupObjNum = c.MIGroupObjNum;
            dbo.CndmntMIGroupObjNum = c.CndmntMIGroupObjNum;
            dbo.Quantity = c.Quantity;
            dbo.Total = c.Total;
            dbo.OrderNum = c.OrderNum;

            return dbo;
        }
    }
}
