namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

    /// <summary>
    /// Creates DB Records from <see cref="RawRecords.ROUTING_GROUP" />s, reading raw data files as necessary.  
    /// </summary>
    internal class DbRoutingGroupFactory
    {
        /// <summary>
        /// Create the DB Record, with all it's children, from a raw record and database reads as necessary.
        /// </summary>
        /// <param name="ds">
        /// The <see cref="DataStoreClient" /> associated with the current transaction.
        /// </param>
        /// <param name="routingGroupID">
        /// The primary key for the RoutingGroup.
        /// </param>
        /// <param name="source">
        /// The raw database record if already read from the database, otherwise null.
        /// </param>
        /// <returns>
        /// An initialized <see cref="DbRoutingGroup" />, possibly with children.
        /// </returns>
        /// <exception cref="DataStoreFailedException">
        /// The raw recored is missing a required field, or one of the reads failed. 
        /// </exception>
        internal static DbRoutingGroup Create(DataStoreClient ds, int routingGroupID, object source)
        {
            DbRoutingGroup dbRoutingGroup = new DbRoutingGroup();

            ROUTING_GROUP routingGroup = null;

            // A supplied ROUTING_GROUP row bypasses the lookup; otherwise a missing row raises
            // PartNotFound.
            if (source is ROUTING_GROUP)
            {
                routingGroup = (ROUTING_GROUP)source;
            }
            else if ((routingGroup = ds.Find_ROUTING_GROUP_By_RoutingGroupID(routingGroupID)) == null)
            {
                string errorMessage = "'Find_ROUTING_GROUP_By_RoutingGroupID( routingGroupID )' called with " + routingGroupID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, errorMessage, RawFileType.ROUTING_GROUP);
            }

            dbRoutingGroup.RoutingGroupID = new DbKey.RoutingGroupID(routingGroup.RoutingGroupID);
            dbRoutingGroup.HierStrucID = new DbKey.HierStrucID(routingGroup.HierStrucID);
            dbRoutingGroup.ObjectNumber = routingGroup.ObjectNumber;
            // Only the name needs a further read; a routing group carries no child records.
            dbRoutingGroup.Name.Initialize(ds, routingGroup.NameID);

            return dbRoutingGroup;
        }
    }
}
