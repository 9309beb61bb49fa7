/*
 * Builds a DbStoredValueCardDescriptors from a raw STORED_VALUE_CARD_DESCRIPTOR record, taken from
 * the caller's source object or fetched by storedValueCardDescID. A missing record throws
 * DataStoreFailedException with PartNotFound.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbStoredValueCardDescriptorsFactory
    {
        internal static DbStoredValueCardDescriptors Create(DataStoreClient ds, long storedValueCardDescID, object source)
        {
            DbStoredValueCardDescriptors dbStoredValueCardDescriptors = new DbStoredValueCardDescriptors();

            STORED_VALUE_CARD_DESCRIPTOR storedValueCardDesc = null;
            // A source of the raw type is used as it is. Any other source, including null, is
            // resolved by the ID argument.
            if (source is STORED_VALUE_CARD_DESCRIPTOR)
            {
                storedValueCardDesc = (STORED_VALUE_CARD_DESCRIPTOR)source;
            }
            else if ((storedValueCardDesc = ds.Find_STORED_VALUE_CARD_DESCRIPTOR_By_StoredValueCardDescID( storedValueCardDescID )) == null)
            {
                string logMessage = "'Find_STORED_VALUE_CARD_DESCRIPTOR_By_StoredValueCardDescID( storedValueCardDescID )' called with " + storedValueCardDescID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, logMessage, RawFileType.STORED_VALUE_CARD_DESCRIPTOR);
            }

            // There is no HierStrucID on this record. It carries its own key plus a
            // StoredValueCardID key that links it to its parent card.
            dbStoredValueCardDescriptors.StoredValueCardDescID = new DbKey.StoredValueCardDescID(storedValueCardDesc.StoredValueCardDescID);
            dbStoredValueCardDescriptors.StoredValueCardID = new DbKey.StoredValueCardID(storedValueCardDesc.StoredValueCardID);
            dbStoredValueCardDescriptors.DescType = storedValueCardDesc.DescType;
            dbStoredValueCardDescriptors.LineNumber = storedValueCardDesc.LineNumber;
            // StringNumber is initialized in place through ds from StringNumberID rather than
            // assigned. The same mapping is repeated in DbStoredValueCardFactory's descriptor
            // loop, so changes here should be mirrored there.
            dbStoredValueCardDescriptors.StringNumber.Initialize(ds, storedValueCardDesc.StringNumberID);

            return dbStoredValueCardDescriptors;
        }
    }
}
