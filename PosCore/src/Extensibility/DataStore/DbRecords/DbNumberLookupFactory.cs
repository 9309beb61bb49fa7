/*
 * Builds a DbNumberLookup from one raw NUMBER_LOOKUP record. The record is taken from source when
 * it has that type, or else fetched by nluID. The IDs are wrapped as typed keys, and the name is
 * resolved through the data store.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    class DbNumberLookupFactory
    {
        internal static DbNumberLookup Create(DataStoreClient ds, int nluID, object source)
        {
            var dbNumberLookup = new DbNumberLookup();

            NUMBER_LOOKUP rec = null;
            if (source is NUMBER_LOOKUP)
            {
                rec = (NUMBER_LOOKUP)source;
            }
            else
            {
                rec = ds.Find_NUMBER_LOOKUP_By_NluID(nluID);
                // A missing record is an error here. It is raised as PartNotFound, tagged with the
                // NUMBER_LOOKUP file type.
                if (rec == null)
                {
                    string description = "'Find_NUMBER_LOOKUP_By_NluID( nluID )' called with " + nluID;
                    throw new DataStoreFailedException(DataStoreStatus.PartNotFound, description, RawFileType.NUMBER_LOOKUP);
                }
            }

            dbNumberLookup.NluID = new DbKey.NluID(rec.NluID);
            dbNumberLookup.HierStrucID = new DbKey.HierStrucID(rec.HierStrucID);
            dbNumberLookup.NluIndex = rec.NluIndex;
            dbNumberLookup.Name.Initialize(ds, rec.NameID);

            return dbNumberLookup;
        }
    }
}
