/*
 * Builds a DbServiceCharge from a SERVICE_CHARGE row, taken from source or looked up by svcChgID.
 * It copies the row's columns and wraps the IDs and option bits in typed objects. It then reads
 * four child tables keyed by the service charge ID (order devices, main menu levels, sub menu
 * levels and itemizers). Each list is handed, with the new record as parent, to the matching
 * collection's Initialize. No effectivity row is read, so only EffectivityID is set.
 */
using System.Collections.Generic;

using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbServiceChargeFactory
   {
      //-------------------------------------------------------------------------
      internal static DbServiceCharge Create( DataStoreClient ds, int svcChgID, object source )
      {
         DbServiceCharge  recNew = new DbServiceCharge();
         RawRecords.SERVICE_CHARGE  rec = null;
         if( source is RawRecords.SERVICE_CHARGE )
         {
            rec = (RawRecords.SERVICE_CHARGE)source;
         }
         else
         {
            if( (rec = ds.Find_SERVICE_CHARGE_By_SvcChgID( svcChgID )) == null )
            {
               string  str = "'Find_SERVICE_CHARGE_By_SvcChgID( svcChgID )' called with " + svcChgID;
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, str, RawFileType.SERVICE_CHARGE );
            }
         }
         recNew.SvcChgID = new SvcChgID( rec.SvcChgID );
         recNew.HierStrucID = new HierStrucID( rec.HierStrucID );
         recNew.ObjectNumber = rec.ObjectNumber;
         recNew.Name.Initialize( ds, rec.NameID );
         recNew.OptionBits = new Bits( rec.OptionBits );
         // The raw PrintOptionBits column lands in DatabasePrintOptionBits, so the two fields do
         // not share a name.
         recNew.DatabasePrintOptionBits = new Bits( rec.PrintOptionBits );
         recNew.Nlu = rec.Nlu;
         recNew.TransDfltMain = rec.TransDfltMain;
         recNew.MainMenuLvlIndex = rec.MainMenuLvlIndex;
         recNew.TransDfltSub = rec.TransDfltSub;
         recNew.SubMenuLvlIndex = rec.SubMenuLvlIndex;
         recNew.Percentage = rec.Percentage;
         recNew.Amount = rec.Amount;
         recNew.TipsPaidTendMedNumber = rec.TipsPaidTendMedNumber;
         recNew.PercentTipsPaid = rec.PercentTipsPaid;
         recNew.PrivilegeGrp = rec.PrivilegeGrp;
         recNew.IconNumber = rec.IconNumber;
         recNew.Halo = rec.Halo;
         recNew.TaxClassObjNum = rec.TaxClassObjNum;
         recNew.SluIndex = rec.SluIndex;
         recNew.HhtSluIndex = rec.HhtSluIndex;
         recNew.ChangeSetObjNum = rec.ChangeSetObjNum;
         recNew.EffectivityID = new EffectivityID( rec.EffectivityID );
         recNew.RptGrpObjNum = rec.RptGrpObjNum;

         {
            // Child rows are fetched by the svcChgID argument rather than rec.SvcChgID, so that
            // argument must match the row when source is passed.
            List<RawRecords.SERVICE_CHARGE_ORDER_DEVICE>  objList = ds.Find_SERVICE_CHARGE_ORDER_DEVICE_List_By_SvcChgID( svcChgID );
            // Passing recNew lets each collection tie its entries to this service charge. None of
            // the four blocks uses another block's result, so their order does not matter.
            recNew.OrderDevices.Initialize( ds, recNew, objList );
         }

         {
            List<RawRecords.SERVICE_CHARGE_MAIN_MENU_LEVEL>  objList = ds.Find_SERVICE_CHARGE_MAIN_MENU_LEVEL_List_By_SvcChgID( svcChgID );
            recNew.MainLevels.Initialize( ds, recNew, objList );
         }

         {
            List<RawRecords.SERVICE_CHARGE_SUB_MENU_LEVEL>  objList = ds.Find_SERVICE_CHARGE_SUB_MENU_LEVEL_List_By_SvcChgID( svcChgID );
            recNew.SubLevels.Initialize( ds, recNew, objList );
         }

         {
            List<RawRecords.SERVICE_CHG_ITMZR_SERVICE_CHG>  objList = ds.Find_SERVICE_CHG_ITMZR_SERVICE_CHG_List_By_SvcChgID( svcChgID );
            recNew.SvcItemizers.Initialize( ds, recNew, objList );
         }

         return recNew;
      }
   }
}
