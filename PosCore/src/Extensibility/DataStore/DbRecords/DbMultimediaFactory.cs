/*
 * Builds a DbMultiMedia from a MULTIMEDIA row, taken from source or looked up by mediaID. It then
 * attaches each MULTIMEDIA_DATA row for that media ID as a DbMultiMediaData in Data. Each data row
 * carries its own LangID, so one media record holds as many entries as the lookup returns rows.
 * Keys are wrapped in typed IDs, and the name is resolved from NameID through the store.
 */
using System.Collections.Generic;

using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbMultiMediaFactory
   {
      //-------------------------------------------------------------------------
      internal static DbMultiMedia Create( DataStoreClient ds, int mediaID, object source )
      {
         DbMultiMedia  recNew = new DbMultiMedia();
         RawRecords.MULTIMEDIA  rec = null;
         // Only a source of type MULTIMEDIA skips the lookup; in that case mediaID plays no
         // further part.
         if( source is RawRecords.MULTIMEDIA )
         {
            rec = (RawRecords.MULTIMEDIA)source;
         }
         else
         {
            if( (rec = ds.Find_MULTIMEDIA_By_MediaID( mediaID )) == null )
            {
               string  str = "'Find_MULTIMEDIA_By_MediaID( mediaID )' called with " + mediaID;
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, str, RawFileType.MULTIMEDIA );
            }
         }
         recNew.MediaID = new MediaID( rec.MediaID );
         recNew.HierStrucID = new HierStrucID( rec.HierStrucID );
         recNew.ObjectNumber = rec.ObjectNumber;
         recNew.Name.Initialize( ds, rec.NameID );
         recNew.MediaType = rec.MediaType;

         {
            // The data rows are looked up by the record's own MediaID, so they always
            // belong to the record that was built.
            List<RawRecords.MULTIMEDIA_DATA>  objList = ds.Find_MULTIMEDIA_DATA_List_By_MediaID( rec.MediaID );
            // A new list is assigned even when no data rows exist, which leaves Data empty rather
            // than unset.
            recNew.Data = new List<DbMultiMediaData>();
            foreach( RawRecords.MULTIMEDIA_DATA  obj in objList )
            {
               DbMultiMediaData  x = new DbMultiMediaData();
               recNew.Data.Add( x );
               x.MediaDataID = new MediaDataID( obj.MediaDataID );
               x.MediaID = new MediaID( obj.MediaID );
               x.HierStrucID = new HierStrucID( obj.HierStrucID );
               x.LangID = new LangID( obj.LangID );
               x.MediaData = obj.MediaData;
            }
         }

         return recNew;
      }
   }
}
