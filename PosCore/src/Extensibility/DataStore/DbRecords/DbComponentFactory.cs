using System.Collections.Generic;

using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   /// <summary>
   /// Builds a DbComponent together with its linked condiments.
   /// </summary>
   internal class DbComponentFactory
   {
      /// <summary>
      /// A COMPONENT source skips the main lookup; the condiment lookup below uses the row's
      /// object number.
      /// </summary>
      internal static DbComponent Create( DataStoreClient ds, long componentID, object source )
      {
         DbComponent pDb = new DbComponent();
         COMPONENT pRaw = null;

         //-------------------------------------------
         // Fetch the raw
         if( source is COMPONENT )
         {
            // got here from a found parent
            pRaw = (COMPONENT) source;
         }
         else
         {
            // find the raw
            pRaw = ds.Find_COMPONENT_By_ComponentID( componentID );
            if( pRaw == null )
            {
               string sInfo = "'Find_COMPONENT_By_ComponentID( componentID )' called with " + componentID;
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, sInfo, RawFileType.COMPONENT );
            }
         }

         //-------------------------------------------
         // Copy all the key fields.
         pDb.ComponentID = new DbKey.ComponentID( pRaw.ComponentID );
         pDb.HierStrucID = new DbKey.HierStrucID( pRaw.HierStrucID );


         //-------------------------------------------
         // Copy all the non-key fields.
         pDb.ObjectNumber = pRaw.ObjectNumber;
         pDb.Name.Initialize( ds, pRaw.NameID );
         pDb.PrepTime = pRaw.PrepTime;
         // Option bits are wrapped in Bits without being decoded here.
         pDb.OptionBits = new Bits( pRaw.OptionBits );
         pDb.PrintClassObjNum = pRaw.PrintClassObjNum;
         // DisplayName goes through the same data-store initialization as Name, using the row's
         // DisplayName value.
         pDb.DisplayName.Initialize( ds, pRaw.DisplayName );



         //-------------------------------------------
         // Assemble and Copy the sub-objects.

         //-------------------------------------------
         {
            // The row's object number is passed to the lookup named for ComponentObjNum.
            List<COMPONENT_CONDIMENT> lLinkedCondimentsRaws = ds.Find_COMPONENT_CONDIMENT_List_By_ComponentObjNum( pRaw.ObjectNumber );

            // LinkedCondiments is always a new list, empty when nothing matches.
            pDb.LinkedCondiments = new List<DbComponentCondiment>();
            foreach( COMPONENT_CONDIMENT pLinkedCondimentsRaw in lLinkedCondimentsRaws )
            {
               // Copies the same fields as DbComponentCondimentFactory, so both places must change
               // together.
               DbComponentCondiment pLinkedCondimentsDb = new DbComponentCondiment();
               pDb.LinkedCondiments.Add( pLinkedCondimentsDb );

               pLinkedCondimentsDb.ComponentCondimentID = new DbKey.ComponentCondimentID( pLinkedCondimentsRaw.ComponentCondimentID );
               pLinkedCondimentsDb.HierStrucID = new DbKey.HierStrucID( pLinkedCondimentsRaw.HierStrucID );
               pLinkedCondimentsDb.ComponentObjNum = pLinkedCondimentsRaw.ComponentObjNum;
               pLinkedCondimentsDb.MenuItemObjNum = pLinkedCondimentsRaw.MenuItemObjNum;
               pLinkedCondimentsDb.MenuItemDefSeqNum = pLinkedCondimentsRaw.MenuItemDefSeqNum;
               pLinkedCondimentsDb.MenuItemDefID = new DbKey.MenuItemDefID( pLinkedCondimentsRaw.MenuItemDefID );
            }
         }

         //-------------------------------------------
         // Done! return it.
         return pDb;
      }
   }
}
