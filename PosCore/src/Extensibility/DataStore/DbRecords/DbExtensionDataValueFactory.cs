/*
 * Builds a DbExtensionDataValue from an EXTENSION_DATA_VALUE raw record, either the one given as
 * source or one looked up by extensionDataValueID, and throws PartNotFound if the lookup returns
 * null. It copies the value's id, property key and hierarchy key as DbKey values, and copies the
 * data element id and XML properties as they are.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbExtensionDataValueFactory
    {
        internal static DbExtensionDataValue Create( DataStoreClient ds, 
                                                     long            extensionDataValueID,
                                                     object          source )
        {
            DbExtensionDataValue cLocalDbRecord = new DbExtensionDataValue();
            EXTENSION_DATA_VALUE cRawRecord;

            // A matching source skips the lookup and leaves extensionDataValueID unread.
            if ( source is RawRecords.EXTENSION_DATA_VALUE ) 
            {
                cRawRecord = (RawRecords.EXTENSION_DATA_VALUE) source;
            }
            else if ( (cRawRecord = ds.Find_EXTENSION_DATA_VALUE_By_ExtensionDataValueID(extensionDataValueID)) == null )
            {
                string error = $"'Find_EXTENSION_DATA_VALUE_By_ExtensionDataValueID( extensionDataValueID )' called with {extensionDataValueID}";
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, error, RawFileType.EXTENSION_DATA_VALUE);
            }
 
            cLocalDbRecord.ExtensionDataValueID     = new DbKey.ExtensionDataValueID( cRawRecord.ExtensionDataValueID );
            // DataElementID and XMLProperties are copied without wrapping or parsing; the owning
            // property is referenced only by key.
            cLocalDbRecord.DataElementID            = cRawRecord.DataElementID;
            cLocalDbRecord.XMLProperties            = cRawRecord.XMLProperties;
            cLocalDbRecord.ExtensionDataPropertyID  = new DbKey.ExtensionDataPropertyID( cRawRecord.ExtensionDataPropertyID );
            cLocalDbRecord.HierStrucID              = new DbKey.HierStrucID( cRawRecord.HierStrucID );
            
            return cLocalDbRecord;
        }
    }
}
