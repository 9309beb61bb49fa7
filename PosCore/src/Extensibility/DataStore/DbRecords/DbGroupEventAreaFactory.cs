/*
 * Builds a DbGroupEventArea from a GROUP_EVENT_AREA row, given as source or found by
 * groupEventAreaID, copying only its two keys, object number and name.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbGroupEventAreaFactory
   {
      internal static DbGroupEventArea Create( DataStoreClient ds, long groupEventAreaID, object source )
      {
         DbGroupEventArea pDb = new DbGroupEventArea();
         GROUP_EVENT_AREA pRaw = null;

         //-------------------------------------------
         // Fetch the raw
         if( source is GROUP_EVENT_AREA )
         {
            // got here from a found parent
            pRaw = (GROUP_EVENT_AREA) source;
         }
         else
         {
            // find the raw
            pRaw = ds.Find_GROUP_EVENT_AREA_By_GroupEventAreaID( groupEventAreaID );
            // A null result means no row has this ID, and the method throws instead of returning
            // an empty area.
            if( pRaw == null )
            {
               // The text records the lookup call and the ID, for example called with 12 for ID
               // 12, and travels in the exception with RawFileType.GROUP_EVENT_AREA.
               string sInfo = "'Find_GROUP_EVENT_AREA_By_GroupEventAreaID( groupEventAreaID )' called with " + groupEventAreaID;
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, sInfo, RawFileType.GROUP_EVENT_AREA );
            }
         }

         //-------------------------------------------
         // Copy all the key fields.
         pDb.GroupEventAreaID = new DbKey.GroupEventAreaID( pRaw.GroupEventAreaID );
         pDb.HierStrucID = new DbKey.HierStrucID( pRaw.HierStrucID );


         //-------------------------------------------
         // Copy all the non-key fields.
         pDb.ObjectNumber = pRaw.ObjectNumber;
         // Name is resolved via the data store from NameID.
         pDb.Name.Initialize( ds, pRaw.NameID );

         //-------------------------------------------
         // Done! return it.
         return pDb;
      }
   }
}
