/*
 * Holds a printer group row: object number, name, one option bit and the list of printer entries
 * in the group. ReferencesFile answers for the group and group detail tables, and the record
 * reports an object number and a name.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    #region DbPrinterGroup

    public class DbPrinterGroup : DbRecordBase
    {
        public int ObjectNumber;

        #region Composed Database Record Fields

        public DbKey.PrinterGroupID PrinterGroupID = new DbKey.PrinterGroupID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbStringEntry Name = new DbStringEntry();
        /// <summary>
        /// One bit, read as All.
        /// </summary>
        public Bits OptionBits = new Bits(1);
        /// <summary>
        /// Starts as an empty list, never null, so callers can enumerate it directly.
        /// </summary>
        public List<DbPrinterGroupPrinters> Printers = new List<DbPrinterGroupPrinters>();

        #endregion Composed Database Record Fields

        #region Bit access

        public bool All => OptionBits.CheckBit(1);

        #endregion Bit access

        /// <summary>
        /// Example: "printer_group_detail" upper-cases to a match and returns true, while "PRINTER"
        /// returns false here.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "PRINTER_GROUP") return true;
            if (args.ToUpper() == "PRINTER_GROUP_DETAIL") return true;
            return false;
        }

        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        public override DbStringEntry GetName()
        {
            return Name;
        }

        public override bool SupportsName()
        {
            return true;
        }
    }

    #endregion DbPrinterGroup
}
