#region Using directives

using System;
using ObjectServerDataAccessCore;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Database factory class for Workstation Routing Group Type
    /// </summary>
    internal class DbWorkstationRoutingGroupFactory
    {
        /// <summary>
        /// Create the DbWorkstationRoutingGroup, either by using the source if provided, or call DataStoreClient methods on 'this' to getch the data.
        /// </summary>
        /// <param name="ds">The DataStore so that child records can be created.</param>
        /// <param name="wkstnRoutingGroupID">Database key to DbWorkstationRoutingGroup</param>
        /// <param name="source">source DbWorkstationRoutingGroup; if available; use it, otherwise, call DataStoreClient methods on 'this' to getch the data.
        /// </param>
        internal static DbWorkstationRoutingGroup Create(DataStoreClient ds, int wkstnRoutingGroupID, System.Object source)
        {
            // Build an empty routing group record and fill it from one raw row.
            DbWorkstationRoutingGroup dbo = new DbWorkstationRoutingGroup();

            WORKSTATION_ROUTING_GROUP c = null;
            // Only a WORKSTATION_ROUTING_GROUP source is used directly; otherwise the row is
            // fetched by wkstnRoutingGroupID.
            if (source is WORKSTATION_ROUTING_GROUP)
            {
                c = (WORKSTATION_ROUTING_GROUP)source;
            }
            else
            {
                /* call all the raw record classes to retrieve data from database. */
                if ((c = ds.Find_WORKSTATION_ROUTING_GROUP_By_WkstnRoutingGroupID(wkstnRoutingGroupID)) == null)
                {
                    // A missing row throws and the message names the key searched for.
                    string message = "'Find_WORKSTATION_ROUTING_GROUP_By_WkstnRoutingGroupID( wkstnRoutingGroupID )' called with " + wkstnRoutingGroupID;
                    throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.WORKSTATION_ROUTING_GROUP);
                }
            }

            /* pass all the data to the Db* classes so that the Details class can access the data as needed. */
            dbo.WkstnRoutingGroupID = new DbKey.WkstnRoutingGroupID(c.WkstnRoutingGroupID);
            dbo.WorkstationID = new DbKey.WorkstationID(c.WorkstationID);
            dbo.HierStrucID = new DbKey.HierStrucID(c.HierStrucID);
            dbo.RoutingGroupObjNum = c.RoutingGroupObjNum;
            // OrderDeviceBitMask is copied as a raw mask; one bit per order device is left for
            // callers to decode.
            dbo.OrderDeviceBitMask = c.OrderDeviceBitMask;

            return dbo;
        }
    }
}
