/*
 * Assembles a full DbDiscount. The main DISCOUNT row is taken from source or fetched by ID, and
 * its columns are copied and converted. Then each related table keyed by the discount ID is read
 * in (order devices, main and sub menu levels, itemizers, trigger groups, award groups), along
 * with the linked effectivity row. Collections that have their own Initialize get the new parent
 * record passed in, while trigger and award groups are mapped inline. AfterCreate runs only after
 * all of this is in place.
 */
using System.Collections.Generic;

using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbDiscountFactory
   {
      //-------------------------------------------------------------------------
      internal static DbDiscount Create( DataStoreClient ds, int dscntID, object source )
      {
         DbDiscount  recNew = new DbDiscount();
         RawRecords.DISCOUNT  rec = null;
         // Passing the raw row as source skips the store lookup for the main record only. Every
         // child list below is still fetched by the dscntID argument, so that argument must be the
         // ID of the row passed in.
         if( source is RawRecords.DISCOUNT )
         {
            rec = (RawRecords.DISCOUNT)source;
         }
         else
         {
            if( (rec = ds.Find_DISCOUNT_By_DscntID( dscntID )) == null )
            {
               string  str = "'Find_DISCOUNT_By_DscntID( dscntID )' called with " + dscntID;
               // A missing row is an error rather than an empty result. The exception carries
               // PartNotFound and the DISCOUNT file type, so the caller can tell which table
               // lacked the ID.
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, str, RawFileType.DISCOUNT );
            }
         }
         recNew.DscntID = new DscntID( rec.DscntID );
         recNew.HierStrucID = new HierStrucID( rec.HierStrucID );
         recNew.ObjectNumber = rec.ObjectNumber;
         recNew.Name.Initialize( ds, rec.NameID );
         recNew.OptionBits = new Bits( rec.OptionBits );
         recNew.DatabasePrintOptionBits = new Bits( rec.PrintOptionBits );
         recNew.Nlu = rec.Nlu;
         recNew.TransDfltMain = rec.TransDfltMain;
         recNew.MainMenuLvlIndex = rec.MainMenuLvlIndex;
         recNew.TransDfltSub = rec.TransDfltSub;
         recNew.SubMenuLvlIndex = rec.SubMenuLvlIndex;
         recNew.Percentage = rec.Percentage;
         recNew.Amount = rec.Amount;
         recNew.PrivilegeGrp = rec.PrivilegeGrp;
         recNew.IconNumber = rec.IconNumber;
         recNew.EffectivityID = new EffectivityID( rec.EffectivityID );
         recNew.RvcGroupID = new RvcGroupID( rec.RvcGroupID );
         // The raw integer is cast straight to the enum. C# does not range-check such casts, so a
         // stored value with no named member still comes through as that number; the same holds
         // for the other enum casts below.
         recNew.ActivationType = (DiscountAutoActivitation)rec.ActivationType;
         recNew.Priority = rec.Priority;
         recNew.RuleType = (DiscountAutoRule)rec.RuleType;
         recNew.TriggerQuantity = rec.TriggerQuantity;
         recNew.TriggerTotal = rec.TriggerTotal;
         recNew.AwardType = (DiscountAutoAward)rec.AwardType;
         recNew.AwardCount = rec.AwardCount;
         recNew.AwardMaxCount = rec.AwardMaxCount;
         recNew.ItemExclusivityMask = rec.ItemExclusivityMask;
         recNew.TransactionExclusivityMask = rec.TransactionExclusivityMask;
         recNew.Imported = rec.Imported;
         recNew.Locked = rec.Locked;
         recNew.Enabled = rec.Enabled;
         recNew.CreationDateTime = rec.CreationDateTime;
         recNew.TriggerObjectNumber = rec.TriggerObjectNumber;
         recNew.AwardObjectNumber = rec.AwardObjectNumber;
         recNew.MaxCountPerCheck = rec.MaxCountPerCheck;
         recNew.TaxClassObjNum = rec.TaxClassObjNum;
         recNew.SluIndex = rec.SluIndex;
         recNew.HhtSluIndex = rec.HhtSluIndex;
         recNew.TriggerMenuItemGroupObjNum = rec.TriggerMenuItemGroupObjNum;
         recNew.TriggerMenuItemGroupObjNum2 = rec.TriggerMenuItemGroupObjNum2;
         recNew.TriggerMenuItemGroupObjNum3 = rec.TriggerMenuItemGroupObjNum3;
         recNew.TriggerMenuItemGroupObjNum4 = rec.TriggerMenuItemGroupObjNum4;
         recNew.AwardMenuItemGroupObjNum = rec.AwardMenuItemGroupObjNum;
         recNew.AwardingAlgorithm = (DiscountAutoAwardAlgorithm)rec.AwardingAlgorithm;
         recNew.RvcGroupMask = rec.RvcGroupMask;
         recNew.AwardAllocation = (DiscountAwardAllocation)rec.AwardAllocation;
         recNew.ChangeSetObjNum = rec.ChangeSetObjNum;
         recNew.RptGrpObjNum = rec.RptGrpObjNum;
         recNew.TrggrCndmntMenuItmGrpObjNum = rec.TrggrCndmntMenuItmGrpObjNum;
         recNew.MinAmount = rec.MinAmount;

         {
            // Each of the next four blocks fetches one child table by discount ID. It hands the
            // rows plus the new parent to the collection's Initialize, so the collection can link
            // its entries back to this discount.
            List<RawRecords.DISCOUNT_ORDER_DEVICE>  objList = ds.Find_DISCOUNT_ORDER_DEVICE_List_By_DscntID( dscntID );
            recNew.OrderDevices.Initialize( ds, recNew, objList );
         }

         {
            List<RawRecords.DISCOUNT_MAIN_MENU_LEVEL>  objList = ds.Find_DISCOUNT_MAIN_MENU_LEVEL_List_By_DscntID( dscntID );
            recNew.MainLevels.Initialize( ds, recNew, objList );
         }

         {
            List<RawRecords.DISCOUNT_SUB_MENU_LEVEL>  objList = ds.Find_DISCOUNT_SUB_MENU_LEVEL_List_By_DscntID( dscntID );
            recNew.SubLevels.Initialize( ds, recNew, objList );
         }

         {
            List<RawRecords.DISCOUNT_ITEMIZER_DISCOUNT>  objList = ds.Find_DISCOUNT_ITEMIZER_DISCOUNT_List_By_DscntID( dscntID );
            recNew.DiscItemizers.Initialize( ds, recNew, objList );
         }

         {
            List<RawRecords.DISCOUNT_TRIGGER_GROUP>  objList = ds.Find_DISCOUNT_TRIGGER_GROUP_List_By_DscntID( dscntID );
            // A fresh list is assigned before the loop, so a discount with no trigger rows ends up
            // with an empty list rather than none.
            recNew.TriggerGroups = new List<DbDiscountTriggerGroup>();
            foreach( RawRecords.DISCOUNT_TRIGGER_GROUP  obj in objList )
            {
               DbDiscountTriggerGroup  x = new DbDiscountTriggerGroup();
               // Adding x before its fields are set works because the list holds a reference to
               // the same object that is filled in next.
               recNew.TriggerGroups.Add( x );
               x.DscntTrgGrpID = new DscntTrgGrpID( obj.DscntTrgGrpID );
               x.DscntID = new DscntID( obj.DscntID );
               x.HierStrucID = new HierStrucID( obj.HierStrucID );
               x.MIGroupObjNum = obj.MIGroupObjNum;
               x.CndmntMIGroupObjNum = obj.CndmntMIGroupObjNum;
               x.Quantity = obj.Quantity;
               x.Total = obj.Total;
               x.OrderNum = obj.OrderNum;
            }
         }

         {
            List<RawRecords.DISCOUNT_AWARD_GROUP>  objList = ds.Find_DISCOUNT_AWARD_GROUP_List_By_DscntID( dscntID );
            recNew.AwardGroups = new List<DbDiscountAwardGroup>();
            foreach( RawRecords.DISCOUNT_AWARD_GROUP  obj in objList )
            {
               // This uses the same column mapping as DbDiscountAwardGroupFactory.Create, done
               // inline over the fetched list so no extra lookup per row is needed.
               DbDiscountAwardGroup  x = new DbDiscountAwardGroup();
               recNew.AwardGroups.Add( x );
               x.DscntAwardGrpID = new DscntAwardGrpID( obj.DscntAwardGrpID );
               x.DscntID = new DscntID( obj.DscntID );
               x.HierStrucID = new HierStrucID( obj.HierStrucID );
               x.MIGroupObjNum = obj.MIGroupObjNum;
               x.AwardType = obj.AwardType;
               x.Percentage = obj.Percentage;
               x.Amount = obj.Amount;
               x.Count = obj.Count;
               x.MaxCount = obj.MaxCount;
               x.OrderNum = obj.OrderNum;
            }
         }

         {
            // The effectivity is read with the ID already copied onto recNew, converted back to
            // long for the lookup. When no row matches, Effectivity keeps the values it had before
            // this block.
            RawRecords.EFFECTIVITY  rec2 = ds.Find_EFFECTIVITY_By_EffectivityID( (long)recNew.EffectivityID );
            if( rec2 != null )
            {
               recNew.Effectivity.EffectivityID = new EffectivityID( rec2.EffectivityID );
               recNew.Effectivity.HierStrucID = new HierStrucID( rec2.HierStrucID );
               recNew.Effectivity.StartDateTime = rec2.StartDateTime;
               recNew.Effectivity.EndDateTime = rec2.EndDateTime;
               recNew.Effectivity.ActiveStartTime = rec2.ActiveStartTime;
               recNew.Effectivity.ActiveEndTime = rec2.ActiveEndTime;
               recNew.Effectivity.RecurrenceDayOfWeek = rec2.RecurrenceDayOfWeek;
            }
         }

         // This call comes after all fields, child collections and the effectivity are set, so
         // anything it reads from the record is already loaded.
         recNew.AfterCreate();
         return recNew;
      }
   }
}
