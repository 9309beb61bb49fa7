/*
 * Builds a DbBarcode from a raw BARCODE record, taking it either from the caller's source object
 * or from a DataStoreClient lookup by barcodeID. It then copies the record's columns across,
 * wrapping the ID columns in typed DbKey values.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbBarcodeFactory
    {
        internal static DbBarcode Create(DataStoreClient ds, long barcodeID, object source)
        {
            DbBarcode dbBarcode = new DbBarcode();

            BARCODE barcode = null;
            // A source of the raw type is used as it is, and barcodeID is then ignored. Any other
            // source, including null, falls through to the lookup, and a null result from that
            // lookup throws.
            if (source is BARCODE)
            {
                barcode = (BARCODE)source;
            }
            else if ((barcode = ds.Find_BARCODE_By_BarcodeID( barcodeID )) == null)
            {
                // The message names the lookup and the ID it was given, for example "... called
                // with 42" when barcodeID is 42.
                string logMessage = "'Find_BARCODE_By_BarcodeID( barcodeID )' called with " + barcodeID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, logMessage, RawFileType.BARCODE);
            }

            // Only the key columns are wrapped; every other column is copied by value.
            dbBarcode.BarcodeID = new DbKey.BarcodeID(barcode.BarcodeID);
            dbBarcode.HierStrucID = new DbKey.HierStrucID(barcode.HierStrucID);
            dbBarcode.ObjectNumber = barcode.ObjectNumber;
            dbBarcode.Code = barcode.Code;
            dbBarcode.Price = barcode.Price;
            dbBarcode.PrepCost = barcode.PrepCost;
            dbBarcode.MiMasterObjNum = barcode.MiMasterObjNum;
            dbBarcode.MiDefSeqNum = barcode.MiDefSeqNum;
            dbBarcode.MiPriceSeqNum = barcode.MiPriceSeqNum;
            dbBarcode.LeadNumZeros = barcode.LeadNumZeros;

            return dbBarcode;
        }
    }
}
