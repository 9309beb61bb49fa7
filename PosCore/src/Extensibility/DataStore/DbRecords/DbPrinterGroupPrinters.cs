/*
 * Holds one PRINTER_GROUP_DETAIL row made only of keys: the row, hierarchy, printer group and
 * printer. ReferencesFile matches that table name in any case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbPrinterGroupPrinters : DbRecordBase
    {
        /// <summary>
        /// The name checked is PRINTER_GROUP_DETAIL, in line with the PrinterGroupDetailID key
        /// below; null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "PRINTER_GROUP_DETAIL")
            {
                return true;
            }

               return false;
        }

        public DbKey.PrinterGroupDetailID PrinterGroupDetailID = new DbKey.PrinterGroupDetailID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.PrinterGroupID PrinterGroupID = new DbKey.PrinterGroupID();
        public DbKey.PrinterID PrinterID = new DbKey.PrinterID();
    }
}
