/*
 * Turns a raw BARCODE record into a typed barcode object whose key fields are wrapped in DbKey
 * types. ReloadFile and ReferencesFile use the same BARCODE file name, so a reload request and a
 * file-change check agree on which file this class depends on. Create is the only code here that
 * fills the fields.
 */
using System;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbBarcode : DbRecordBase
    {
        public DbKey.BarcodeID BarcodeID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public long Code;
        public decimal Price;
        public decimal PrepCost;
        public int MiMasterObjNum;
        public int MiDefSeqNum;
        public int MiPriceSeqNum;
        public int LeadNumZeros;

        public static void ReloadFile(DataStoreClient ds)
        {
            ds.ReloadFile("BARCODE");
        }

        /// <summary>
        /// Compares after ToUpper, so any letter case of the file name matches. A null args throws
        /// before the comparison is made.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "BARCODE")
                return true;
            return false;
        }


        /// <summary>
        /// Lets code written against DbRecordBase read the barcode's ObjectNumber without knowing
        /// the concrete type; SupportsObjectNumber returning true tells it the value is meaningful.
        /// </summary>
        public override int GetObjectNumber()
        {
            return this.ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        /// <summary>
        /// barcodeID is not read, since every field comes from source. A source of any other type,
        /// including null, fails the type test and throws PartNotFound tagged with the BARCODE
        /// file.
        /// </summary>
        internal static DbBarcode Create(DataStoreClient ds, long barcodeID, object source)
        {
            DbBarcode dbBarcode = new DbBarcode();
            if (source is BARCODE)
            {
                BARCODE rec = (BARCODE)source;
                dbBarcode.BarcodeID =     new DbKey.BarcodeID (rec.BarcodeID);
                dbBarcode.HierStrucID =   new DbKey.HierStrucID (rec.HierStrucID);
                dbBarcode.ObjectNumber =  rec.ObjectNumber;
                dbBarcode.Code =          rec.Code;
                dbBarcode.Price =         rec.Price;
                dbBarcode.PrepCost =      rec.PrepCost;
                dbBarcode.MiMasterObjNum= rec.MiMasterObjNum;
                dbBarcode.MiDefSeqNum =   rec.MiDefSeqNum;
                dbBarcode.MiPriceSeqNum = rec.MiPriceSeqNum;
                dbBarcode.LeadNumZeros =  rec.LeadNumZeros;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "BARCODE", RawFileType.BARCODE);
            }
            return dbBarcode;
        }




    }
}
