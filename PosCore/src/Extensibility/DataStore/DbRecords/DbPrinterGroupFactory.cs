/*
 * Builds a DbPrinterGroup from a PRINTER_GROUP row, taken from source or found by printerGroupID.
 * It lists the group's members by turning each PRINTER_GROUP_DETAIL row for the group into a
 * DbPrinterGroupPrinters entry. Each entry holds only the detail, group, printer and hierarchy
 * IDs; the printer records themselves are not loaded here.
 */
using System.Collections.Generic;

using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbPrinterGroupFactory
   {
      //-------------------------------------------------------------------------
      internal static DbPrinterGroup Create( DataStoreClient ds, long printerGroupID, object source )
      {
         DbPrinterGroup  recNew = new DbPrinterGroup();
         RawRecords.PRINTER_GROUP  rec = null;
         if( source is RawRecords.PRINTER_GROUP )
         {
            rec = (RawRecords.PRINTER_GROUP)source;
         }
         else
         {
            // The ID here is a long, unlike the int IDs the other factories take, and it is passed
            // to the lookup unchanged.
            if( (rec = ds.Find_PRINTER_GROUP_By_PrinterGroupID( printerGroupID )) == null )
            {
               string  str = "'Find_PRINTER_GROUP_By_PrinterGroupID( printerGroupID )' called with " + printerGroupID;
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, str, RawFileType.PRINTER_GROUP );
            }
         }
         recNew.PrinterGroupID = new PrinterGroupID( rec.PrinterGroupID );
         recNew.HierStrucID = new HierStrucID( rec.HierStrucID );
         recNew.ObjectNumber = rec.ObjectNumber;
         recNew.Name.Initialize( ds, rec.NameID );
         recNew.OptionBits = new Bits( rec.OptionBits );

         {
            // Members are fetched by the printerGroupID argument, so a caller passing source must
            // pass that row's ID too. If no member rows are found, Printers is an empty list.
            List<RawRecords.PRINTER_GROUP_DETAIL>  objList = ds.Find_PRINTER_GROUP_DETAIL_List_By_PrinterGroupID( printerGroupID );
            recNew.Printers = new List<DbPrinterGroupPrinters>();
            foreach( RawRecords.PRINTER_GROUP_DETAIL  obj in objList )
            {
               DbPrinterGroupPrinters  x = new DbPrinterGroupPrinters();
               recNew.Printers.Add( x );
               x.PrinterGroupDetailID = new PrinterGroupDetailID( obj.PrinterGroupDetailID );
               x.HierStrucID = new HierStrucID( obj.HierStrucID );
               x.PrinterGroupID = new PrinterGroupID( obj.PrinterGroupID );
               x.PrinterID = new PrinterID( obj.PrinterID );
            }
         }

         return recNew;
      }
   }
}
