/*
 * Builds a DbGroupEventDefDtl from a GROUP_EVENT_DEF_DTL row, given as source or found by
 * groupEventDefDtlID, and throws PartNotFound when the lookup returns null. Every column is a key,
 * so each one is wrapped in its own DbKey type.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbGroupEventDefDtlFactory
   {
      /// <summary>
      /// When source is a GROUP_EVENT_DEF_DTL, the groupEventDefDtlID argument is not used.
      /// </summary>
      internal static DbGroupEventDefDtl Create( DataStoreClient ds, long groupEventDefDtlID, object source )
      {
         DbGroupEventDefDtl pDb = new DbGroupEventDefDtl();
         GROUP_EVENT_DEF_DTL pRaw = null;

         //-------------------------------------------
         // Fetch the raw
         if( source is GROUP_EVENT_DEF_DTL )
         {
            // got here from a found parent
            pRaw = (GROUP_EVENT_DEF_DTL) source;
         }
         else
         {
            // find the raw
            pRaw = ds.Find_GROUP_EVENT_DEF_DTL_By_GroupEventDefDtlID( groupEventDefDtlID );
            if( pRaw == null )
            {
               string sInfo = "'Find_GROUP_EVENT_DEF_DTL_By_GroupEventDefDtlID( groupEventDefDtlID )' called with " + groupEventDefDtlID;
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, sInfo, RawFileType.GROUP_EVENT_DEF_DTL );
            }
         }

         //-------------------------------------------
         // Copy all the key fields.
         pDb.GroupEventDefDtlID = new DbKey.GroupEventDefDtlID( pRaw.GroupEventDefDtlID );
         pDb.HierStrucID = new DbKey.HierStrucID( pRaw.HierStrucID );


         //-------------------------------------------
         // Copy all the non-key fields.
         pDb.GroupEventDefID = new DbKey.GroupEventDefID( pRaw.GroupEventDefID );
         pDb.RevCtrID = new DbKey.RevCtrID( pRaw.RevCtrID );
         // DbGroupEventDefFactory fills the same five fields in the same way when it builds its
         // Detail list, so a field added here needs adding there too.
         pDb.GroupEventAreaID = new DbKey.GroupEventAreaID( pRaw.GroupEventAreaID );

         //-------------------------------------------
         // Done! return it.
         return pDb;
      }
   }
}
