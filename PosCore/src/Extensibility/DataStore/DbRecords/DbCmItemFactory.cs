/*
 * Builds a DbCmItem from a CM_ITEM row. The row is taken from source or, when source is not a
 * CM_ITEM, looked up by cmItemID, and DataStoreFailedException with PartNotFound is thrown if the
 * lookup returns null.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbCmItemFactory
   {
      internal static DbCmItem Create( DataStoreClient ds, long cmItemID, object source )
      {
         DbCmItem pDb = new DbCmItem();
         CM_ITEM pRaw = null;

         //-------------------------------------------
         // Fetch the raw
         if( source is CM_ITEM )
         {
            // got here from a found parent
            pRaw = (CM_ITEM) source;
         }
         else
         {
            // find the raw
            pRaw = ds.Find_CM_ITEM_By_CmItemID( cmItemID );
            if( pRaw == null )
            {
               // The ID is appended to the message text, so ID 7 ends the message with called with
               // 7.
               string sInfo = "'Find_CM_ITEM_By_CmItemID( cmItemID )' called with " + cmItemID;
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, sInfo, RawFileType.CM_ITEM );
            }
         }

         //-------------------------------------------
         // Copy all the key fields.
         pDb.CmItemID = new DbKey.CmItemID( pRaw.CmItemID );
         pDb.HierStrucID = new DbKey.HierStrucID( pRaw.HierStrucID );


         //-------------------------------------------
         // Copy all the non-key fields.
         pDb.ObjectNumber = pRaw.ObjectNumber;
         // Name is resolved through the data store from NameID instead of being copied.
         pDb.Name.Initialize( ds, pRaw.NameID );
         // The raw OptionBits value is wrapped in a new Bits object rather than assigned directly.
         pDb.OptionBits = new Bits( pRaw.OptionBits );
         pDb.CurrencyObjNum = pRaw.CurrencyObjNum;

         //-------------------------------------------
         // Done! return it.
         return pDb;
      }
   }
}
