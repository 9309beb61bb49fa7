/*
 * Builds a DbSalesItemizer from one SALES_ITEMIZER record. The record is taken from source when it
 * already has that type, or otherwise fetched by slsItmzrID. Keys are wrapped, the index is
 * copied, and the name is resolved through the data store.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    class DbSalesItemizerFactory
    {
        internal static DbSalesItemizer Create(DataStoreClient ds, int slsItmzrID, object source)
        {
            var dbSalesItemizer = new DbSalesItemizer();

            SALES_ITEMIZER rec = null;
            if (source is SALES_ITEMIZER)
            {
                rec = (SALES_ITEMIZER)source;
            }
            else
            {
                rec = ds.Find_SALES_ITEMIZER_By_SlsItmzrID(slsItmzrID);
                // Unlike the per-structure parameter factories, a missing itemizer is an error.
                // For slsItmzrID 7, the exception text ends in "called with 7".
                if (rec == null)
                {
                    string description = "'Find_SALES_ITEMIZER_By_SlsItmzrID( slsItmzrID )' called with " + slsItmzrID;
                    throw new DataStoreFailedException(DataStoreStatus.PartNotFound, description, RawFileType.SALES_ITEMIZER);
                }
            }

            dbSalesItemizer.SlsItmzrID = new DbKey.SlsItmzrID(rec.SlsItmzrID);
            dbSalesItemizer.HierStrucID = new DbKey.HierStrucID(rec.HierStrucID);
            dbSalesItemizer.SlsItmzrIndex = rec.SlsItmzrIndex;
            dbSalesItemizer.Name.Initialize(ds, rec.NameID);

            return dbSalesItemizer;
        }
    }
}
