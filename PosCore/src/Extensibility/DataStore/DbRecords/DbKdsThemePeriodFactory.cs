/*
 * Builds a DbKdsThemePeriod from a KDS_THEME_PERIOD row and attaches the EFFECTIVITY row it
 * references. The main row comes from source or from a lookup by kdsThemePeriodID that throws
 * PartNotFound when it finds nothing. The EFFECTIVITY row is then fetched by the EffectivityID
 * just copied onto the result.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbKdsThemePeriodFactory
   {
      internal static DbKdsThemePeriod Create( DataStoreClient ds, long kdsThemePeriodID, object source )
      {
         DbKdsThemePeriod pDb = new DbKdsThemePeriod();
         KDS_THEME_PERIOD pRaw = null;

         //-------------------------------------------
         // Fetch the raw
         if( source is KDS_THEME_PERIOD )
         {
            // got here from a found parent
            pRaw = (KDS_THEME_PERIOD) source;
         }
         else
         {
            // find the raw
            pRaw = ds.Find_KDS_THEME_PERIOD_By_KdsThemePeriodID( kdsThemePeriodID );
            if( pRaw == null )
            {
               string sInfo = "'Find_KDS_THEME_PERIOD_By_KdsThemePeriodID( kdsThemePeriodID )' called with " + kdsThemePeriodID;
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, sInfo, RawFileType.KDS_THEME_PERIOD );
            }
         }

         //-------------------------------------------
         // Copy all the key fields.
         pDb.KdsThemePeriodID = new DbKey.KdsThemePeriodID( pRaw.KdsThemePeriodID );
         pDb.HierStrucID = new DbKey.HierStrucID( pRaw.HierStrucID );


         //-------------------------------------------
         // Copy all the non-key fields.
         pDb.ObjectNumber = pRaw.ObjectNumber;
         pDb.Name.Initialize( ds, pRaw.NameID );
         // EffectivityID must be set before the sub-object step below, which reads it back from
         // pDb.
         pDb.EffectivityID = new DbKey.EffectivityID( pRaw.EffectivityID );
         pDb.KdsThemeID = new DbKey.KdsThemeID( pRaw.KdsThemeID );



         //-------------------------------------------
         // Assemble and Copy the sub-objects.

         //-------------------------------------------
         {
            // The typed key is cast back to long for the lookup, so the effectivity follows the
            // row actually used, whether it came from source or from the lookup.
            EFFECTIVITY pEffectivityRaw = ds.Find_EFFECTIVITY_By_EffectivityID( (long) pDb.EffectivityID );
            // A missing EFFECTIVITY row is tolerated: Effectivity keeps the values the new
            // DbKdsThemePeriod gave it, and no exception is thrown.
            if( pEffectivityRaw != null )
            {
               pDb.Effectivity.EffectivityID = new DbKey.EffectivityID( pEffectivityRaw.EffectivityID );
               pDb.Effectivity.HierStrucID = new DbKey.HierStrucID( pEffectivityRaw.HierStrucID );
               pDb.Effectivity.StartDateTime = pEffectivityRaw.StartDateTime;
               pDb.Effectivity.EndDateTime = pEffectivityRaw.EndDateTime;
               pDb.Effectivity.ActiveStartTime = pEffectivityRaw.ActiveStartTime;
               pDb.Effectivity.ActiveEndTime = pEffectivityRaw.ActiveEndTime;
               // Date, time and recurrence values are copied unchanged, and no check is made that
               // start precedes end.
               pDb.Effectivity.RecurrenceDayOfWeek = pEffectivityRaw.RecurrenceDayOfWeek;
            }
         }

         //-------------------------------------------
         // Done! return it.
         return pDb;
      }
   }
}
