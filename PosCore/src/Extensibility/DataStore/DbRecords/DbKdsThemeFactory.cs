/*
 * Builds a DbKdsTheme from a KDS_THEME row, given as source or found by kdsThemeID, copying its
 * keys, object number, name and RvcGroupMask.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbKdsThemeFactory
   {
      internal static DbKdsTheme Create( DataStoreClient ds, long kdsThemeID, object source )
      {
         DbKdsTheme pDb = new DbKdsTheme();
         KDS_THEME pRaw = null;

         //-------------------------------------------
         // Fetch the raw
         if( source is KDS_THEME )
         {
            // got here from a found parent
            pRaw = (KDS_THEME) source;
         }
         else
         {
            // find the raw
            pRaw = ds.Find_KDS_THEME_By_KdsThemeID( kdsThemeID );
            // Throws PartNotFound instead of returning null when no KDS_THEME has this ID; this
            // path runs only when source is not a KDS_THEME.
            if( pRaw == null )
            {
               string sInfo = "'Find_KDS_THEME_By_KdsThemeID( kdsThemeID )' called with " + kdsThemeID;
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, sInfo, RawFileType.KDS_THEME );
            }
         }

         //-------------------------------------------
         // Copy all the key fields.
         pDb.KdsThemeID = new DbKey.KdsThemeID( pRaw.KdsThemeID );
         pDb.HierStrucID = new DbKey.HierStrucID( pRaw.HierStrucID );


         //-------------------------------------------
         // Copy all the non-key fields.
         pDb.ObjectNumber = pRaw.ObjectNumber;
         // Name comes from the data store via NameID.
         pDb.Name.Initialize( ds, pRaw.NameID );
         // RvcGroupMask is copied as a raw value, not wrapped in a Bits object the way OptionBits
         // is in other factories here.
         pDb.RvcGroupMask = pRaw.RvcGroupMask;

         //-------------------------------------------
         // Done! return it.
         return pDb;
      }
   }
}
