/*
 * Builds a DbBarcodeFormat from a raw BARCODE_FORMAT record and copies its fields across, wrapping
 * each key in its DbKey type. The record is either the one passed in as source or one fetched from
 * the data store by barcodeFormatID.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbBarcodeFormatFactory {
        /// <summary>
        /// When source is already a BARCODE_FORMAT, the barcodeFormatID argument is not used at
        /// all. A null or differently typed source falls through to the lookup, and a failed lookup
        /// throws PartNotFound tagged with the BARCODE_FORMAT file type.
        /// </summary>
        internal static DbBarcodeFormat Create(DataStoreClient ds, int barcodeFormatID, object source)
        {
            var retval = new DbBarcodeFormat();

            RawRecords.BARCODE_FORMAT r = null;
            if (source is RawRecords.BARCODE_FORMAT)
            {
                r = ((RawRecords.BARCODE_FORMAT)source);
            }
            else if ((r = ds.Find_BARCODE_FORMAT_By_BarcodeFormatID(barcodeFormatID)) == null)
            {
                // received request to create with key we can't find...
                string message = "'Find_BARCODE_FORMAT_By_BarcodeFormatID( barcodeFormatID )' called with " + barcodeFormatID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.BARCODE_FORMAT);
            }

            // Translate raw record into DB object.
            retval.BarcodeFormatID = new DbKey.BarcodeFormatID(r.BarcodeFormatID);
            retval.HierStrucID = new DbKey.HierStrucID(r.HierStrucID);

            retval.Name.Initialize(ds, r.NameID);

            retval.BarcodeFormatSetID = new DbKey.BarcodeFormatSetID(r.BarcodeFormatSetID);
            retval.BarcodeFormatIndex = r.BarcodeFormatIndex;
            retval.Length = r.Length;
            retval.StartPosition = r.StartPosition;
            retval.ReturnedLength = r.ReturnedLength;
            retval.Custom = r.Custom;

            return retval;
        }
    }
}
