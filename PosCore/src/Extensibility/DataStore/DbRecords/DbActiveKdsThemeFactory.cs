/*
 * Builds a DbActiveKdsTheme from an ACTIVE_KDS_THEME row. The row is either handed in as source or
 * looked up in the data store by ID. Key and foreign-key columns are wrapped in typed DbKey
 * values, while LastChangeTime is copied as is.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbActiveKdsThemeFactory
   {
      internal static DbActiveKdsTheme Create( DataStoreClient ds, long activeKdsThemeID, object source )
      {
         DbActiveKdsTheme pDb = new DbActiveKdsTheme();
         ACTIVE_KDS_THEME pRaw = null;

         //-------------------------------------------
         // Fetch the raw
         if( source is ACTIVE_KDS_THEME )
         {
            // got here from a found parent
            pRaw = (ACTIVE_KDS_THEME) source;
         }
         else
         {
            // find the raw
            pRaw = ds.Find_ACTIVE_KDS_THEME_By_ActiveKdsThemeID( activeKdsThemeID );
            // A missing row is an error here: a null lookup result throws instead of returning an
            // empty record.
            if( pRaw == null )
            {
               // The message names the lookup and appends the ID, so ID 42 gives text ending in
               // called with 42.
               string sInfo = "'Find_ACTIVE_KDS_THEME_By_ActiveKdsThemeID( activeKdsThemeID )' called with " + activeKdsThemeID;
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, sInfo, RawFileType.ACTIVE_KDS_THEME );
            }
         }

         //-------------------------------------------
         // Copy all the key fields.
         pDb.ActiveKdsThemeID = new DbKey.ActiveKdsThemeID( pRaw.ActiveKdsThemeID );
         pDb.HierStrucID = new DbKey.HierStrucID( pRaw.HierStrucID );


         //-------------------------------------------
         // Copy all the non-key fields.
         pDb.KdsThemeID = new DbKey.KdsThemeID( pRaw.KdsThemeID );
         pDb.KdsThemePeriodID = new DbKey.KdsThemePeriodID( pRaw.KdsThemePeriodID );
         pDb.LastChangeTime = pRaw.LastChangeTime;

         //-------------------------------------------
         // Done! return it.
         return pDb;
      }
   }
}
