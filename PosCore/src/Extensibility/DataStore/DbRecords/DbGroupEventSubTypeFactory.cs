/*
 * Builds a DbGroupEventSubType from a GROUP_EVENT_SUB_TYPE row, given as source or found by
 * groupEventSubTypeID. It copies the row's keys, object number, name and the GroupEventTypeID it
 * refers to.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbGroupEventSubTypeFactory
   {
      /// <summary>
      /// A source of any other type, including null, is ignored and the ID lookup is used instead.
      /// </summary>
      internal static DbGroupEventSubType Create( DataStoreClient ds, long groupEventSubTypeID, object source )
      {
         DbGroupEventSubType pDb = new DbGroupEventSubType();
         GROUP_EVENT_SUB_TYPE pRaw = null;

         //-------------------------------------------
         // Fetch the raw
         if( source is GROUP_EVENT_SUB_TYPE )
         {
            // got here from a found parent
            pRaw = (GROUP_EVENT_SUB_TYPE) source;
         }
         else
         {
            // find the raw
            pRaw = ds.Find_GROUP_EVENT_SUB_TYPE_By_GroupEventSubTypeID( groupEventSubTypeID );
            if( pRaw == null )
            {
               string sInfo = "'Find_GROUP_EVENT_SUB_TYPE_By_GroupEventSubTypeID( groupEventSubTypeID )' called with " + groupEventSubTypeID;
               // A missing row throws with RawFileType.GROUP_EVENT_SUB_TYPE, so the failure
               // identifies which table the ID was looked up in.
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, sInfo, RawFileType.GROUP_EVENT_SUB_TYPE );
            }
         }

         //-------------------------------------------
         // Copy all the key fields.
         pDb.GroupEventSubTypeID = new DbKey.GroupEventSubTypeID( pRaw.GroupEventSubTypeID );
         pDb.HierStrucID = new DbKey.HierStrucID( pRaw.HierStrucID );


         //-------------------------------------------
         // Copy all the non-key fields.
         pDb.ObjectNumber = pRaw.ObjectNumber;
         // Name goes through the data store from NameID.
         pDb.Name.Initialize( ds, pRaw.NameID );
         // Only the key is stored; no DbGroupEventType object is built here.
         pDb.GroupEventTypeID = new DbKey.GroupEventTypeID( pRaw.GroupEventTypeID );

         //-------------------------------------------
         // Done! return it.
         return pDb;
      }
   }
}
