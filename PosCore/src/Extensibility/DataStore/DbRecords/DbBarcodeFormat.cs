/*
 * Holds one barcode format row as public fields plus composed keys, and tells callers which table
 * it depends on and that it carries a name. Each format keeps a BarcodeFormatSetID key, and a
 * DbBarcodeFormatSet can hold such formats in its BarcodeFormats list.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    #region DbBarcodeFormat

    public class DbBarcodeFormat : DbRecordBase
    {
        public short BarcodeFormatIndex;
        public int Length;
        public int StartPosition;
        public int ReturnedLength;
        public bool Custom;

        #region Composed Database Record Fields

        public DbKey.BarcodeFormatID BarcodeFormatID = new DbKey.BarcodeFormatID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbStringEntry Name = new DbStringEntry();
        public DbKey.BarcodeFormatSetID BarcodeFormatSetID = new DbKey.BarcodeFormatSetID();

        #endregion Composed Database Record Fields

        /// <summary>
        /// Upper-cases args and compares it exactly, so "barcode_format" gives true and
        /// "BARCODE_FORMAT_SET" gives false; args must not be null because ToUpper is called on it
        /// directly.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "BARCODE_FORMAT") return true;
            return false;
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

    #endregion DbBarcodeFormat
}
