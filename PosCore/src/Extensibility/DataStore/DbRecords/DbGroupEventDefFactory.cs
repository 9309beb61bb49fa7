/*
 * Builds a DbGroupEventDef from a GROUP_EVENT_DEF row and then joins two related tables onto it.
 * The main row comes from source or from a lookup by groupEventDefID that throws PartNotFound when
 * it finds nothing. Next, every GROUP_EVENT_DEF_DTL row for the event becomes a DbGroupEventDefDtl
 * in Detail. Finally, a matching GROUP_EVENT_STATUS row, if there is one, fills the status fields.
 */
using System.Collections.Generic;

using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbGroupEventDefFactory
   {
      internal static DbGroupEventDef Create( DataStoreClient ds, long groupEventDefID, object source )
      {
         DbGroupEventDef pDb = new DbGroupEventDef();
         GROUP_EVENT_DEF pRaw = null;

         //-------------------------------------------
         // Fetch the raw
         if( source is GROUP_EVENT_DEF )
         {
            // got here from a found parent
            pRaw = (GROUP_EVENT_DEF) source;
         }
         else
         {
            // find the raw
            pRaw = ds.Find_GROUP_EVENT_DEF_By_GroupEventDefID( groupEventDefID );
            if( pRaw == null )
            {
               string sInfo = "'Find_GROUP_EVENT_DEF_By_GroupEventDefID( groupEventDefID )' called with " + groupEventDefID;
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, sInfo, RawFileType.GROUP_EVENT_DEF );
            }
         }

         //-------------------------------------------
         // Copy all the key fields.
         pDb.GroupEventDefID = new DbKey.GroupEventDefID( pRaw.GroupEventDefID );
         pDb.HierStrucID = new DbKey.HierStrucID( pRaw.HierStrucID );


         //-------------------------------------------
         // Copy all the non-key fields.
         pDb.ObjectNumber = pRaw.ObjectNumber;
         pDb.Name.Initialize( ds, pRaw.NameID );
         pDb.EventCode = pRaw.EventCode;
         pDb.GroupEventTypeID = new DbKey.GroupEventTypeID( pRaw.GroupEventTypeID );
         pDb.GroupEventSubTypeID = new DbKey.GroupEventSubTypeID( pRaw.GroupEventSubTypeID );
         pDb.StartDateTime = pRaw.StartDateTime;
         pDb.StartAutoTrigger = pRaw.StartAutoTrigger;
         pDb.EndDateTime = pRaw.EndDateTime;
         pDb.EndAutoTrigger = pRaw.EndAutoTrigger;
         // NextGroupEventDefID and PrevGroupEventDefID are copied as plain values, unlike the
         // other ID columns, which are wrapped in DbKey types.
         pDb.NextGroupEventDefID = pRaw.NextGroupEventDefID;
         pDb.Attendance = pRaw.Attendance;
         pDb.PrevGroupEventDefID = pRaw.PrevGroupEventDefID;
         pDb.CancelDateTime = pRaw.CancelDateTime;



         //-------------------------------------------
         // Assemble and Copy the sub-objects.

         //-------------------------------------------
         {
            // Both sub-lookups use the groupEventDefID argument, not pRaw.GroupEventDefID, so when
            // a source row is passed the argument still chooses which details and status load.
            List<GROUP_EVENT_DEF_DTL> lWorkstationOverrideRaws = ds.Find_GROUP_EVENT_DEF_DTL_List_By_GroupEventDefID( groupEventDefID );

            // Detail is set to a fresh list before the loop, so zero detail rows give an empty
            // list.
            pDb.Detail = new List<DbGroupEventDefDtl>();
            foreach( GROUP_EVENT_DEF_DTL pWorkstationOverrideRaw in lWorkstationOverrideRaws )
            {
               DbGroupEventDefDtl pWorkstationOverrideDb = new DbGroupEventDefDtl();
               // Each item is added before its fields are set, and the list keeps the order the
               // lookup returned.
               pDb.Detail.Add( pWorkstationOverrideDb );

               // Fields are copied inline, matching what DbGroupEventDefDtlFactory sets, so no
               // second lookup is made per detail row.
               pWorkstationOverrideDb.GroupEventDefDtlID = new DbKey.GroupEventDefDtlID( pWorkstationOverrideRaw.GroupEventDefDtlID );
               pWorkstationOverrideDb.HierStrucID = new DbKey.HierStrucID( pWorkstationOverrideRaw.HierStrucID );
               pWorkstationOverrideDb.GroupEventDefID = new DbKey.GroupEventDefID( pWorkstationOverrideRaw.GroupEventDefID );
               pWorkstationOverrideDb.RevCtrID = new DbKey.RevCtrID( pWorkstationOverrideRaw.RevCtrID );
               pWorkstationOverrideDb.GroupEventAreaID = new DbKey.GroupEventAreaID( pWorkstationOverrideRaw.GroupEventAreaID );
            }
         }
         //-------------------------------------------
         {
            GROUP_EVENT_STATUS pGroupEventStatusRaw = ds.Find_GROUP_EVENT_STATUS_By_GroupEventDefID( groupEventDefID );
            // When no status row exists, the status fields keep the values the new DbGroupEventDef
            // gave them; this is not an error.
            if( pGroupEventStatusRaw != null )
            {
               // Only four status columns are taken; the status row's LastChange fields and
               // HierStrucID are not carried onto the definition.
               pDb.GroupEventStatusID = new DbKey.GroupEventStatusID( pGroupEventStatusRaw.GroupEventStatusID );
               pDb.Status = pGroupEventStatusRaw.Status;
               pDb.ActualStartDateTime = pGroupEventStatusRaw.ActualStartDateTime;
               pDb.ActualEndDateTime = pGroupEventStatusRaw.ActualEndDateTime;
            }
         }

         //-------------------------------------------
         // Done! return it.
         return pDb;
      }
   }
}
