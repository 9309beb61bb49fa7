/*
 * Maps a VOID_REASON raw record onto a DbVoidReason, using the record given as source or fetching
 * it by voidReasonID and throwing PartNotFound when it is missing; ids become DbKey values, the
 * index is copied and the name is initialized through the data store.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbVoidReasonFactory
    {
        internal static DbVoidReason Create( DataStoreClient ds, 
                                             int             voidReasonID,
                                             object          source )
        {
            DbVoidReason cLocalDbRecord = new DbVoidReason();
            VOID_REASON cRawRecord;

            // A raw void reason in source skips the lookup, leaving voidReasonID unread.
            if ( source is RawRecords.VOID_REASON )  
            {
                cRawRecord = (RawRecords.VOID_REASON) source;
            }
            else if ( (cRawRecord = ds.Find_VOID_REASON_By_VoidReasonID(voidReasonID)) == null )
            {
                string error = $"'Find_VOID_REASON_By_VoidReasonID( voidReasonID )' called with {voidReasonID}";
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, error, RawFileType.VOID_REASON);
            }
            cLocalDbRecord.VoidReasonID    = new DbKey.VoidReasonID(cRawRecord.VoidReasonID);
            cLocalDbRecord.HierStrucID     = new DbKey.HierStrucID(cRawRecord.HierStrucID);
            cLocalDbRecord.VoidReasonIndex = cRawRecord.VoidReasonIndex;
            // Name is set from NameID through Initialize with the store.
            cLocalDbRecord.Name.Initialize(ds, cRawRecord.NameID);
            
            return cLocalDbRecord;
        }
    }
}
