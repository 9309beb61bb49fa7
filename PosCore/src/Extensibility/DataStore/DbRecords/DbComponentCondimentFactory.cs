/*
 * Builds a DbComponentCondiment from a COMPONENT_CONDIMENT row, given as source or found by
 * componentCondimentID; a failed lookup throws DataStoreFailedException with PartNotFound. The
 * record has no Name and no sub-objects, only keys, object numbers and a sequence number.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbComponentCondimentFactory
   {
      internal static DbComponentCondiment Create( DataStoreClient ds, long componentCondimentID, object source )
      {
         DbComponentCondiment pDb = new DbComponentCondiment();
         COMPONENT_CONDIMENT pRaw = null;

         //-------------------------------------------
         // Fetch the raw
         if( source is COMPONENT_CONDIMENT )
         {
            // got here from a found parent
            pRaw = (COMPONENT_CONDIMENT) source;
         }
         else
         {
            // find the raw
            pRaw = ds.Find_COMPONENT_CONDIMENT_By_ComponentCondimentID( componentCondimentID );
            // Only this branch can fail; when source already is a COMPONENT_CONDIMENT, the
            // componentCondimentID argument is not read at all.
            if( pRaw == null )
            {
               string sInfo = "'Find_COMPONENT_CONDIMENT_By_ComponentCondimentID( componentCondimentID )' called with " + componentCondimentID;
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, sInfo, RawFileType.COMPONENT_CONDIMENT );
            }
         }

         //-------------------------------------------
         // Copy all the key fields.
         pDb.ComponentCondimentID = new DbKey.ComponentCondimentID( pRaw.ComponentCondimentID );
         pDb.HierStrucID = new DbKey.HierStrucID( pRaw.HierStrucID );


         //-------------------------------------------
         // Copy all the non-key fields.
         pDb.ComponentObjNum = pRaw.ComponentObjNum;
         pDb.MenuItemObjNum = pRaw.MenuItemObjNum;
         pDb.MenuItemDefSeqNum = pRaw.MenuItemDefSeqNum;
         // MenuItemDefID is wrapped as a typed key, while the menu item object number and sequence
         // number above are copied as plain values.
         pDb.MenuItemDefID = new DbKey.MenuItemDefID( pRaw.MenuItemDefID );

         //-------------------------------------------
         // Done! return it.
         return pDb;
      }
   }
}
