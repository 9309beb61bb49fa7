/*
 * Builds a DbRvcConfiguration from a raw REVENUE_CENTER record, taken from the caller's source
 * object or fetched by revCtrID. A missing record throws DataStoreFailedException with
 * PartNotFound.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbRvcConfigurationFactory
    {
        internal static DbRvcConfiguration Create(DataStoreClient ds, int revCtrID, object source)
        {
            DbRvcConfiguration dbRvcConfiguration = new DbRvcConfiguration();

            REVENUE_CENTER revenueCenter = null;
            // A source of the raw type is used without a lookup. Any other source, including null,
            // is resolved by revCtrID.
            if (source is REVENUE_CENTER)
            {
                revenueCenter = (REVENUE_CENTER)source;
            }
            else if ((revenueCenter = ds.Find_REVENUE_CENTER_By_RevCtrID( revCtrID )) == null)
            {
                string logMessage = "'Find_REVENUE_CENTER_By_RevCtrID( revCtrID )' called with " + revCtrID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, logMessage, RawFileType.REVENUE_CENTER);
            }

            // Only five columns are carried over, and there is no HierStrucID. Of these, only
            // RevCtrID becomes a DbKey; the flags and the group mask are copied as they are.
            dbRvcConfiguration.RevCtrID = new DbKey.RevCtrID(revenueCenter.RevCtrID);
            dbRvcConfiguration.ObjectNumber = revenueCenter.ObjectNumber;
            dbRvcConfiguration.IsActive = revenueCenter.IsActive;
            dbRvcConfiguration.IsLdsActive = revenueCenter.IsLdsActive;
            dbRvcConfiguration.RvcGroupMask = revenueCenter.RvcGroupMask;

            return dbRvcConfiguration;
        }
    }
}
