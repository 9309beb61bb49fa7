/*
 * Builds a DbBarcodeFormatSet from a raw BARCODE_FORMAT_SET record and attaches every
 * BARCODE_FORMAT record whose set key matches, each converted into its own DbBarcodeFormat. The
 * set record comes from source when it has the right type; otherwise it comes from a lookup by
 * barcodeFormatSetID, which throws PartNotFound on a miss. Member formats are mapped inline with
 * the same field copy that DbBarcodeFormatFactory.Create performs, so a field added to one mapping
 * must also be added to the other.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbBarcodeFormatSetFactory {
        internal static DbBarcodeFormatSet Create(DataStoreClient ds, int barcodeFormatSetID, object source)
        {
            var retval = new DbBarcodeFormatSet();

            RawRecords.BARCODE_FORMAT_SET r = null;
            if (source is RawRecords.BARCODE_FORMAT_SET)
            {
                r = ((RawRecords.BARCODE_FORMAT_SET)source);
            }
            else if ((r = ds.Find_BARCODE_FORMAT_SET_By_BarcodeFormatSetID(barcodeFormatSetID)) == null)
            {
                // received request to create with key we can't find...
                string message = "'Find_BARCODE_FORMAT_SET_By_BarcodeFormatSetID( barcodeFormatSetID )' called with " + barcodeFormatSetID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.BARCODE_FORMAT_SET);
            }

            // Translate raw record into DB object.
            retval.BarcodeFormatSetID = new DbKey.BarcodeFormatSetID(r.BarcodeFormatSetID);
            retval.HierStrucID = new DbKey.HierStrucID(r.HierStrucID);

            retval.Name.Initialize(ds, r.NameID);

            retval.ObjectNumber = r.ObjectNumber;

            // Member formats are found by the key on the set record, not by the barcodeFormatSetID
            // argument.
            List<RawRecords.BARCODE_FORMAT> llBarcodeFormats = ds.Find_BARCODE_FORMAT_List_By_BarcodeFormatSetID(r.BarcodeFormatSetID);
            // The list is created even when no formats match, so a set with no members gets an
            // empty BarcodeFormats list rather than null.
            retval.BarcodeFormats = new List<DbBarcodeFormat>();
            // Formats keep the order the data store returns them in; nothing here sorts them by
            // BarcodeFormatIndex.
            foreach (var record in llBarcodeFormats)
            {
                var newBarcodeFormats = new DbBarcodeFormat();
                retval.BarcodeFormats.Add(newBarcodeFormats);

                newBarcodeFormats.BarcodeFormatID = new DbKey.BarcodeFormatID(record.BarcodeFormatID);
                newBarcodeFormats.HierStrucID = new DbKey.HierStrucID(record.HierStrucID);

                newBarcodeFormats.Name.Initialize(ds, record.NameID);

                newBarcodeFormats.BarcodeFormatSetID = new DbKey.BarcodeFormatSetID(record.BarcodeFormatSetID);
                newBarcodeFormats.BarcodeFormatIndex = record.BarcodeFormatIndex;
                newBarcodeFormats.Length = record.Length;
                newBarcodeFormats.StartPosition = record.StartPosition;
                newBarcodeFormats.ReturnedLength = record.ReturnedLength;
                newBarcodeFormats.Custom = record.Custom;
            }
            return retval;
        }
    }
}
