/*
 * Builds a DbGroupEventStatus from a GROUP_EVENT_STATUS row, given as source or found by
 * groupEventStatusID, and a null lookup result raises DataStoreFailedException with PartNotFound.
 * It copies the same columns DbGroupEventDefFactory pulls from this table, plus GroupEventDefID,
 * HierStrucID and the LastChange fields.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbGroupEventStatusFactory
   {
      internal static DbGroupEventStatus Create( DataStoreClient ds, long groupEventStatusID, object source )
      {
         DbGroupEventStatus pDb = new DbGroupEventStatus();
         GROUP_EVENT_STATUS pRaw = null;

         //-------------------------------------------
         // Fetch the raw
         if( source is GROUP_EVENT_STATUS )
         {
            // got here from a found parent
            pRaw = (GROUP_EVENT_STATUS) source;
         }
         else
         {
            // find the raw
            pRaw = ds.Find_GROUP_EVENT_STATUS_By_GroupEventStatusID( groupEventStatusID );
            // Reached only when source is not a GROUP_EVENT_STATUS.
            if( pRaw == null )
            {
               string sInfo = "'Find_GROUP_EVENT_STATUS_By_GroupEventStatusID( groupEventStatusID )' called with " + groupEventStatusID;
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, sInfo, RawFileType.GROUP_EVENT_STATUS );
            }
         }

         //-------------------------------------------
         // Copy all the key fields.
         pDb.GroupEventStatusID = new DbKey.GroupEventStatusID( pRaw.GroupEventStatusID );


         //-------------------------------------------
         // Copy all the non-key fields.
         pDb.GroupEventDefID = new DbKey.GroupEventDefID( pRaw.GroupEventDefID );
         pDb.Status = pRaw.Status;
         pDb.ActualStartDateTime = pRaw.ActualStartDateTime;
         pDb.ActualEndDateTime = pRaw.ActualEndDateTime;
         pDb.LastChangeDateTime = pRaw.LastChangeDateTime;
         // The LastChange employee and RevCtr IDs are wrapped as the typed keys EmployeeID and
         // RevCtrID rather than copied as numbers.
         pDb.LastChangeEmployeeID = new DbKey.EmployeeID( pRaw.LastChangeEmployeeID );
         pDb.LastChangeRevCtrID = new DbKey.RevCtrID( pRaw.LastChangeRevCtrID );
         // HierStrucID is set here among the non-key fields rather than next to GroupEventStatusID
         // above; it is wrapped the same way in either place.
         pDb.HierStrucID = new DbKey.HierStrucID( pRaw.HierStrucID );

         //-------------------------------------------
         // Done! return it.
         return pDb;
      }
   }
}
