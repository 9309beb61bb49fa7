/*
 * Holds a barcode format set row with its object number, its name and the DbBarcodeFormat entries
 * composed under it. Those entries live in BarcodeFormats, and ReferencesFile also answers true
 * for the format table, so the set counts as depending on both tables.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    #region DbBarcodeFormatSet

    public class DbBarcodeFormatSet : DbRecordBase
    {
        public int ObjectNumber;

        #region Composed Database Record Fields

        public DbKey.BarcodeFormatSetID BarcodeFormatSetID = new DbKey.BarcodeFormatSetID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbStringEntry Name = new DbStringEntry();

        /// <summary>
        /// Starts as an empty list rather than null, so callers can add to it or enumerate it
        /// without a null check.
        /// </summary>
        public List<DbBarcodeFormat> BarcodeFormats = new List<DbBarcodeFormat>();

        #endregion Composed Database Record Fields

        /// <summary>
        /// Example: "barcode_format" upper-cases to "BARCODE_FORMAT" and returns true here, while
        /// "PRINTER" returns false.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "BARCODE_FORMAT_SET") return true;
            if (args.ToUpper() == "BARCODE_FORMAT") return true;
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

    #endregion DbBarcodeFormatSet
}
