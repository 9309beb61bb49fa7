/*
 * Builds a DbGroupEventType from a GROUP_EVENT_TYPE row, given as source or found by
 * groupEventTypeID. It copies the row's keys, object number, name and the two menu level indexes.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbGroupEventTypeFactory
   {
      internal static DbGroupEventType Create( DataStoreClient ds, long groupEventTypeID, object source )
      {
         DbGroupEventType pDb = new DbGroupEventType();
         GROUP_EVENT_TYPE pRaw = null;

         //-------------------------------------------
         // Fetch the raw
         if( source is GROUP_EVENT_TYPE )
         {
            // got here from a found parent
            pRaw = (GROUP_EVENT_TYPE) source;
         }
         else
         {
            // find the raw
            pRaw = ds.Find_GROUP_EVENT_TYPE_By_GroupEventTypeID( groupEventTypeID );
            // A null lookup result throws DataStoreFailedException with PartNotFound, so the
            // method only returns a filled record.
            if( pRaw == null )
            {
               // ID 3 gives message text ending in called with 3.
               string sInfo = "'Find_GROUP_EVENT_TYPE_By_GroupEventTypeID( groupEventTypeID )' called with " + groupEventTypeID;
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, sInfo, RawFileType.GROUP_EVENT_TYPE );
            }
         }

         //-------------------------------------------
         // Copy all the key fields.
         pDb.GroupEventTypeID = new DbKey.GroupEventTypeID( pRaw.GroupEventTypeID );
         pDb.HierStrucID = new DbKey.HierStrucID( pRaw.HierStrucID );


         //-------------------------------------------
         // Copy all the non-key fields.
         pDb.ObjectNumber = pRaw.ObjectNumber;
         // Name is initialized via the data store from NameID.
         pDb.Name.Initialize( ds, pRaw.NameID );
         // MenuLvlIndex and SubMenuLvlIndex are copied unchanged, with no range check on either
         // index.
         pDb.MenuLvlIndex = pRaw.MenuLvlIndex;
         pDb.SubMenuLvlIndex = pRaw.SubMenuLvlIndex;

         //-------------------------------------------
         // Done! return it.
         return pDb;
      }
   }
}
