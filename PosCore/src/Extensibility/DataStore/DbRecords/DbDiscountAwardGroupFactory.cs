/*
 * Builds one DbDiscountAwardGroup from a raw DISCOUNT_AWARD_GROUP row. The row is either the one
 * handed in as source or one fetched from the data store by its ID. Integer keys are wrapped in
 * typed ID objects and the other columns are copied as they are. No related tables are read, so
 * the result mirrors exactly one row.
 */
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbDiscountAwardGroupFactory
   {
      //-------------------------------------------------------------------------
      internal static DbDiscountAwardGroup Create( DataStoreClient ds, int dscntAwardGrpID, object source )
      {
         DbDiscountAwardGroup  recNew = new DbDiscountAwardGroup();
         RawRecords.DISCOUNT_AWARD_GROUP  rec = null;
         // A source of the matching raw type is used as is, and dscntAwardGrpID is then ignored.
         // Any other source, null included, falls through to the store lookup, and a miss there
         // throws PartNotFound instead of returning null.
         if( source is RawRecords.DISCOUNT_AWARD_GROUP )
         {
            rec = (RawRecords.DISCOUNT_AWARD_GROUP)source;
         }
         else
         {
            if( (rec = ds.Find_DISCOUNT_AWARD_GROUP_By_DscntAwardGrpID( dscntAwardGrpID )) == null )
            {
               string  str = "'Find_DISCOUNT_AWARD_GROUP_By_DscntAwardGrpID( dscntAwardGrpID )' called with " + dscntAwardGrpID;
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, str, RawFileType.DISCOUNT_AWARD_GROUP );
            }
         }
         recNew.DscntAwardGrpID = new DscntAwardGrpID( rec.DscntAwardGrpID );
         recNew.DscntID = new DscntID( rec.DscntID );
         recNew.HierStrucID = new HierStrucID( rec.HierStrucID );
         recNew.MIGroupObjNum = rec.MIGroupObjNum;
         recNew.AwardType = rec.AwardType;
         recNew.Percentage = rec.Percentage;
         recNew.Amount = rec.Amount;
         recNew.Count = rec.Count;
         recNew.MaxCount = rec.MaxCount;
         recNew.OrderNum = rec.OrderNum;

         return recNew;
      }
   }
}
