/*
 * Builds a DbServiceChargeGroupDetail from a SERVICE_CHARGE_GROUP_DETAIL row, given as source or
 * found by serviceChargeGroupDetailID, and throws PartNotFound when the lookup returns null.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbServiceChargeGroupDetailFactory
   {
      /// <summary>
      /// The ID is an int, as in the group factory.
      /// </summary>
      internal static DbServiceChargeGroupDetail Create( DataStoreClient ds, int serviceChargeGroupDetailID, object source )
      {
         DbServiceChargeGroupDetail pDb = new DbServiceChargeGroupDetail();
         SERVICE_CHARGE_GROUP_DETAIL pRaw = null;

         //-------------------------------------------
         // Fetch the raw
         if( source is SERVICE_CHARGE_GROUP_DETAIL )
         {
            // got here from a found parent
            pRaw = (SERVICE_CHARGE_GROUP_DETAIL) source;
         }
         else
         {
            // find the raw
            pRaw = ds.Find_SERVICE_CHARGE_GROUP_DETAIL_By_ServiceChargeGroupDetailID( serviceChargeGroupDetailID );
            // Runs only when source is not a SERVICE_CHARGE_GROUP_DETAIL; a null here means no row
            // has this ID.
            if( pRaw == null )
            {
               // The message appends the ID, so ID 5 gives text ending in called with 5.
               string sInfo = "'Find_SERVICE_CHARGE_GROUP_DETAIL_By_ServiceChargeGroupDetailID( serviceChargeGroupDetailID )' called with " + serviceChargeGroupDetailID;
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, sInfo, RawFileType.SERVICE_CHARGE_GROUP_DETAIL );
            }
         }

         //-------------------------------------------
         // Copy all the key fields.
         pDb.ServiceChargeGroupDetailID = new DbKey.ServiceChargeGroupDetailID( pRaw.ServiceChargeGroupDetailID );
         pDb.HierStrucID = new DbKey.HierStrucID( pRaw.HierStrucID );


         //-------------------------------------------
         // Copy all the non-key fields.
         pDb.ServiceChargeGroupID = new DbKey.ServiceChargeGroupID( pRaw.ServiceChargeGroupID );
         // DbServiceChareGroupFactory sets the same four fields inline when it builds its Detail
         // list, so the two copies must stay in step.
         pDb.ServiceChargeObjNum = pRaw.ServiceChargeObjNum;

         //-------------------------------------------
         // Done! return it.
         return pDb;
      }
   }
}
