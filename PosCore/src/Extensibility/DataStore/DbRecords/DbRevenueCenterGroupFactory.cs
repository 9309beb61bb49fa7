/*
 * Builds a DbRevenueCenterGroup from a raw REVENUE_CENTER_GROUP record, given as source or fetched
 * by rvcGroupID. It then attaches one DbRevenueCenterGroupRvc for each membership row that links
 * the group to a revenue center. The header and its members come from two separate store queries.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
using System.Collections.Generic;


namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbRevenueCenterGroupFactory
    {
        internal static DbRevenueCenterGroup Create(DataStoreClient ds, int rvcGroupID, object source)
        {
            DbRevenueCenterGroup result = new DbRevenueCenterGroup();

            Elmetor.PosCore.Extensibility.DataStore.RawRecords.REVENUE_CENTER_GROUP REVENUE_CENTER_GROUP = null;
            // A raw REVENUE_CENTER_GROUP source skips the header lookup. When the lookup finds
            // nothing, PartNotFound is thrown before any members are read.
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.REVENUE_CENTER_GROUP)
                REVENUE_CENTER_GROUP = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.REVENUE_CENTER_GROUP)source;
            else if ((REVENUE_CENTER_GROUP = ds.Find_REVENUE_CENTER_GROUP_By_RvcGroupID(rvcGroupID)) == null)
            {
                string message = "'Find_REVENUE_CENTER_GROUP_By_RvcGroupID( rvcGroupID )' called with " + rvcGroupID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.REVENUE_CENTER_GROUP);
            }

            result.RvcGroupID = new DbKey.RvcGroupID(REVENUE_CENTER_GROUP.RvcGroupID);
            result.HierStrucID = new DbKey.HierStrucID(REVENUE_CENTER_GROUP.HierStrucID);
            result.ObjectNumber = REVENUE_CENTER_GROUP.ObjectNumber;
            result.Name.Initialize(ds, REVENUE_CENTER_GROUP.NameID);

            // The members are fetched by the rvcGroupID argument, so a caller supplying a source
            // record should pass that record's ID for the two to match.
            List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.REVENUE_CENTER_GROUP_RVC> rawRvcGroupRvcs = ds.Find_REVENUE_CENTER_GROUP_RVC_List_By_RvcGroupID(rvcGroupID);

            // Rvcs is always replaced with a new list, which stays empty when the group has no
            // member rows.
            result.Rvcs = new List<DbRevenueCenterGroupRvc>();
            foreach (Elmetor.PosCore.Extensibility.DataStore.RawRecords.REVENUE_CENTER_GROUP_RVC rawRvc in rawRvcGroupRvcs)
            {
                DbRevenueCenterGroupRvc rvc = new DbRevenueCenterGroupRvc();
                // Each member is added before it is filled. This works because the list holds the
                // same object that is set below.
                result.Rvcs.Add(rvc);

                rvc.RvcGroupRvcID = new DbKey.RvcGroupRvcID(rawRvc.RvcGroupRvcID);
                rvc.HierStrucID = new DbKey.HierStrucID(rawRvc.HierStrucID);
                rvc.RvcGroupID = new DbKey.RvcGroupID(rawRvc.RvcGroupID);
                rvc.RevCtrID = new DbKey.RevCtrID(rawRvc.RevCtrID);
            }

            return result;
        }
    }
}
