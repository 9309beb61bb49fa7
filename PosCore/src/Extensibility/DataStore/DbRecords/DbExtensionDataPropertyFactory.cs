/*
 * Converts an EXTENSION_DATA_PROPERTY raw record into a DbExtensionDataProperty, using the record
 * passed as source or fetching it by its long id and throwing PartNotFound when it is absent. Ids
 * are wrapped as DbKey values, and DisplayName and Comment are initialized from their string ids
 * through the data store. The rest, such as value type, limits, sort priority and the editable,
 * viewable and downloadable flags, is copied unchanged.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbExtensionDataPropertyFactory
    {
        internal static DbExtensionDataProperty Create( DataStoreClient ds, 
                                                        long            extensionDataPropertyID,
                                                        object          source )
        {
            DbExtensionDataProperty cLocalDbRecord = new DbExtensionDataProperty();
            EXTENSION_DATA_PROPERTY cRawRecord;

            // A null source, or one of any other type, falls back to the id lookup.
            if ( source is RawRecords.EXTENSION_DATA_PROPERTY )
            {
                cRawRecord = (RawRecords.EXTENSION_DATA_PROPERTY) source;
            }
            else if ( (cRawRecord = ds.Find_EXTENSION_DATA_PROPERTY_By_ExtensionDataPropertyID(extensionDataPropertyID)) == null )
            {
                string error = $"'Find_EXTENSION_DATA_PROPERTY_By_ExtensionDataPropertyID( extensionDataPropertyID )' called with {extensionDataPropertyID}";
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, error, RawFileType.EXTENSION_DATA_PROPERTY );
            }
 
            cLocalDbRecord.ExtensionDataPropertyID  = new DbKey.ExtensionDataPropertyID(  cRawRecord.ExtensionDataPropertyID ); 
            cLocalDbRecord.Name                     = cRawRecord.Name;
            // DbTableID links the property to a table by key only; the table itself is not loaded.
            cLocalDbRecord.DbTableID                = new DbKey.DbTableID( cRawRecord.DbTableID );
            cLocalDbRecord.ValueType                = cRawRecord.ValueType;
            cLocalDbRecord.ValueLimits              = cRawRecord.ValueLimits;
            cLocalDbRecord.SortPriority             = cRawRecord.SortPriority;
            cLocalDbRecord.DisplayWidth             = cRawRecord.DisplayWidth;
            // Both text fields go through Initialize with the store rather than direct assignment.
            cLocalDbRecord.DisplayName.Initialize(ds, cRawRecord.DisplayNameID);
            cLocalDbRecord.IsEditable               = cRawRecord.IsEditable;
            cLocalDbRecord.IsViewable               = cRawRecord.IsViewable;
            cLocalDbRecord.Comment.Initialize(ds, cRawRecord.CommentID);
            cLocalDbRecord.IsDownloadable           = cRawRecord.IsDownloadable;
            cLocalDbRecord.HierStrucID              = new DbKey.HierStrucID( cRawRecord.HierStrucID );
            cLocalDbRecord.ObjectNumber             = cRawRecord.ObjectNumber;
            
            return cLocalDbRecord;
        }
    }
}
