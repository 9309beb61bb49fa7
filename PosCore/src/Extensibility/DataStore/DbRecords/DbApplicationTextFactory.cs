/*
 * Turns an APPLICATION_TEXT raw record into a DbApplicationText, using the record passed as source
 * or else looking it up by applicationTextID and throwing PartNotFound when none exists; the text
 * is initialized through the data store from its TextID, while the two key strings are copied as
 * they are.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbApplicationTextFactory
    {
        internal static DbApplicationText Create( DataStoreClient ds, 
                                                  int             applicationTextID,
                                                  object          source ) 
        {
            DbApplicationText cLocalDbRecord = new DbApplicationText();
            APPLICATION_TEXT cRawRecord;

            // Any source that is not an APPLICATION_TEXT, null included, leads to the lookup by
            // id.
            if ( source is RawRecords.APPLICATION_TEXT ) 
            {
                cRawRecord = (RawRecords.APPLICATION_TEXT) source;
            }
            else if ( (cRawRecord = ds.Find_APPLICATION_TEXT_By_ApplicationTextID(applicationTextID)) == null )
            {
                string error = $"'Find_APPLICATION_TEXT_By_ApplicationTextID( applicationTextID )' called with {applicationTextID}";
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, error, RawFileType.APPLICATION_TEXT);
            } 

            cLocalDbRecord.ApplicationTextID = new DbKey.ApplicationTextID( cRawRecord.ApplicationTextID );
            cLocalDbRecord.HierStrucID       = new DbKey.HierStrucID( cRawRecord.HierStrucID );
            // Text is filled through Initialize with the store, not assigned.
            cLocalDbRecord.Text.Initialize(ds, cRawRecord.TextID);
            cLocalDbRecord.ApplicationKey    = cRawRecord.ApplicationKey;
            cLocalDbRecord.TextKey           = cRawRecord.TextKey;
                        
            return cLocalDbRecord;
        }
    }
}
