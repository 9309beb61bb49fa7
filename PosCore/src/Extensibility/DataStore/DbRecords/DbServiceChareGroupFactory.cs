/*
 * Builds a DbServiceChareGroup from a SERVICE_CHARGE_GROUP row and fills its Detail list from the
 * SERVICE_CHARGE_GROUP_DETAIL rows for the same group. The main row comes from source or from a
 * lookup by serviceChargeGroupID that throws PartNotFound when it finds nothing. Each detail row
 * is copied inline into a new DbServiceChargeGroupDetail, with the same four fields
 * DbServiceChargeGroupDetailFactory sets.
 */
using System.Collections.Generic;

using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbServiceChareGroupFactory
   {
      /// <summary>
      /// Takes the group ID as an int, matching DbServiceChargeGroupDetailFactory.
      /// </summary>
      internal static DbServiceChareGroup Create( DataStoreClient ds, int serviceChargeGroupID, object source )
      {
         DbServiceChareGroup pDb = new DbServiceChareGroup();
         SERVICE_CHARGE_GROUP pRaw = null;

         //-------------------------------------------
         // Fetch the raw
         if( source is SERVICE_CHARGE_GROUP )
         {
            // got here from a found parent
            pRaw = (SERVICE_CHARGE_GROUP) source;
         }
         else
         {
            // find the raw
            pRaw = ds.Find_SERVICE_CHARGE_GROUP_By_ServiceChargeGroupID( serviceChargeGroupID );
            if( pRaw == null )
            {
               string sInfo = "'Find_SERVICE_CHARGE_GROUP_By_ServiceChargeGroupID( serviceChargeGroupID )' called with " + serviceChargeGroupID;
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, sInfo, RawFileType.SERVICE_CHARGE_GROUP );
            }
         }

         //-------------------------------------------
         // Copy all the key fields.
         pDb.ServiceChargeGroupID = new DbKey.ServiceChargeGroupID( pRaw.ServiceChargeGroupID );
         pDb.HierStrucID = new DbKey.HierStrucID( pRaw.HierStrucID );


         //-------------------------------------------
         // Copy all the non-key fields.
         pDb.ObjectNumber = pRaw.ObjectNumber;
         pDb.Name.Initialize( ds, pRaw.NameID );



         //-------------------------------------------
         // Assemble and Copy the sub-objects.

         //-------------------------------------------
         {
            // The detail lookup uses the serviceChargeGroupID argument, not pRaw's key, so when a
            // source row is passed the argument still selects the details.
            List<SERVICE_CHARGE_GROUP_DETAIL> lServiceChargeGroupDetailRaws = ds.Find_SERVICE_CHARGE_GROUP_DETAIL_List_By_ServiceChargeGroupID( serviceChargeGroupID );

            // Detail is set to a new list before the loop, so a group with no detail rows ends up
            // with an empty list.
            pDb.Detail = new List<DbServiceChargeGroupDetail>();
            foreach( SERVICE_CHARGE_GROUP_DETAIL pServiceChargeGroupDetailRaw in lServiceChargeGroupDetailRaws )
            {
               DbServiceChargeGroupDetail pServiceChargeGroupDetailDb = new DbServiceChargeGroupDetail();
               // Items are added in the order the lookup returns them, before their fields are
               // filled.
               pDb.Detail.Add( pServiceChargeGroupDetailDb );

               pServiceChargeGroupDetailDb.ServiceChargeGroupDetailID = new DbKey.ServiceChargeGroupDetailID( pServiceChargeGroupDetailRaw.ServiceChargeGroupDetailID );
               pServiceChargeGroupDetailDb.HierStrucID = new DbKey.HierStrucID( pServiceChargeGroupDetailRaw.HierStrucID );
               pServiceChargeGroupDetailDb.ServiceChargeGroupID = new DbKey.ServiceChargeGroupID( pServiceChargeGroupDetailRaw.ServiceChargeGroupID );
               // ServiceChargeObjNum is a plain copy, while the other three IDs are wrapped as
               // typed keys.
               pServiceChargeGroupDetailDb.ServiceChargeObjNum = pServiceChargeGroupDetailRaw.ServiceChargeObjNum;
            }
         }

         //-------------------------------------------
         // Done! return it.
         return pDb;
      }
   }
}
