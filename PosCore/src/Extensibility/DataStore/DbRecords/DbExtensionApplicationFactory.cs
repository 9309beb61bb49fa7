/*
 * Creates a DbExtensionApplication from an EXTENSION_APPLICATION raw record, given as source or
 * fetched by extensionApplicationID with PartNotFound on a miss, and copies its columns with ids
 * wrapped as DbKey values. It then fetches the EXTENSION_APPLICATION_CONTENT rows for the
 * application and adds one DbExtensionApplicationContent per row to ContentList. These children
 * get their own columns and description but no CONTENT_DATA lookup, so their ContentData is not
 * populated here.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbExtensionApplicationFactory
    {
        internal static DbExtensionApplication Create( DataStoreClient ds, 
                                                       long            extensionApplicationID,
                                                       object          source)
        {
            DbExtensionApplication cLocalDbRecord = new DbExtensionApplication();
            EXTENSION_APPLICATION cRawRecord;

            // With a raw source, the parent fields come from it, yet extensionApplicationID is
            // still used below for the content list.
            if ( source is RawRecords.EXTENSION_APPLICATION )
            {
                cRawRecord = (RawRecords.EXTENSION_APPLICATION) source;
            }
            else if ( (cRawRecord = ds.Find_EXTENSION_APPLICATION_By_ExtensionApplicationID(extensionApplicationID)) == null )
            {
                string error = $"'Find_EXTENSION_APPLICATION_By_ExtensionApplicationID( extensionApplicationID )' called with {extensionApplicationID}";
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, error, RawFileType.EXTENSION_APPLICATION);
            }

            cLocalDbRecord.ExtensionApplicationID = new DbKey.ExtensionApplicationID( cRawRecord.ExtensionApplicationID );
            cLocalDbRecord.HierStrucID            = cRawRecord.HierStrucID;
            cLocalDbRecord.Name                   = cRawRecord.Name;
            cLocalDbRecord.Description.Initialize(ds, cRawRecord.DescriptionID );
            
            cLocalDbRecord.ExtensionApplicationType = cRawRecord.ExtensionApplicationType;
            cLocalDbRecord.InterfaceID              = new DbKey.InterfaceID(  cRawRecord.InterfaceID );

            cLocalDbRecord.OptionBits               = new Bits(cRawRecord.OptionBits);
            cLocalDbRecord.DataLevel                = cRawRecord.DataLevel;
            cLocalDbRecord.MaxChars                 = cRawRecord.MaxChars;
            cLocalDbRecord.MaxItems                 = cRawRecord.MaxItems;

            // The child rows are found by the extensionApplicationID parameter, not by the id on
            // the raw record, so a caller passing source must also pass that record's id for the
            // list to match.
            List<EXTENSION_APPLICATION_CONTENT> list = ds.Find_EXTENSION_APPLICATION_CONTENT_List_By_ExtensionApplicationID( extensionApplicationID );
            // A fresh list is assigned on each call, so when the lookup yields no rows ContentList
            // is empty, not null.
            cLocalDbRecord.ContentList = new List<DbExtensionApplicationContent>();
            foreach ( EXTENSION_APPLICATION_CONTENT extensionApplicationContent in list )
            {
                DbExtensionApplicationContent child = new DbExtensionApplicationContent(); 
                // The child is added before its fields are set; since the list holds the
                // reference, the later assignments still show in ContentList.
                cLocalDbRecord.ContentList.Add(child);
                child.ExtensionApplicationContentID = new DbKey.ExtensionApplicationContentID( extensionApplicationContent.ExtensionApplicationContentID );
                child.HierStrucID                   = extensionApplicationContent.HierStrucID;
                child.OptionBits                    = new Bits(extensionApplicationContent.OptionBits);
                child.ContentDataID                 = new DbKey.ContentDataID( extensionApplicationContent.ContentDataID );
                child.ExtensionApplicationID        = new DbKey.ExtensionApplicationID(extensionApplicationContent.ExtensionApplicationID);
                child.Description.Initialize(ds, extensionApplicationContent.DescriptionID);
                child.ZoneableKey                   = extensionApplicationContent.ZoneableKey;
                child.MinimumCompatibility          = extensionApplicationContent.MinimumCompatibility;
                child.MaximumCompatibility          = extensionApplicationContent.MaximumCompatibility;
            }
            
            return cLocalDbRecord;
        }
    }
}
