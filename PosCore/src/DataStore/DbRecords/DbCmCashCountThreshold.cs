/*
 * Assembles a cash-count threshold record from its CM_CASH_COUNT_THRESHOLD raw row together with
 * all of its per-class rows. Create first copies the parent row's fields. It then asks the
 * DataStoreClient for every CM_CASH_COUNT_THRSHLD_CLS row filed under the passed-in threshold ID
 * and turns each one into a DbCmCashCountThresholdClass. ReferencesFile therefore claims both
 * table names, so a change to either table concerns this record. IsAmount reads its answer from
 * OptionBits, which Create replaces with the row's stored bits.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.DataStore;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbCmCashCountThreshold : DbRecordBase
    {
        public CmCashCountThresholdID CmCashCountThresholdID;
        public HierStrucID HierStrucID;
        public int ObjectNumber;
        public StringNumberID NameID;
        /// <summary>
        /// Create replaces this list with a fresh one, so a record built there holds only the
        /// classes found for the ID it was given.
        /// </summary>
        public List<DbCmCashCountThresholdClass> CashCountThresholdClasses = new List<DbCmCashCountThresholdClass>();
        public decimal MinThreshold;
        public decimal MaxThreshold;
        public int MaxCountAttempts;
        /// <summary>
        /// A record built without Create keeps this Bits(1) default, and IsAmount then reads that
        /// default instead of stored bits.
        /// </summary>
        public Bits OptionBits = new Bits(1);

        public bool IsAmount { get { return OptionBits.CheckBit(1); } }

        /// <summary>
        /// Returns true for the parent table and for the class table, because Create reads both.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_CASH_COUNT_THRESHOLD") return true;
            if (args.ToUpper() == "CM_CASH_COUNT_THRSHLD_CLS") return true;
            return false;
        }

        /// <summary>
        /// Together with SupportsObjectNumber returning true, this exposes ObjectNumber to code
        /// that holds only a DbRecordBase.
        /// </summary>
        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        /// <summary>
        /// cmCashCountThresholdID drives the class lookup below, so it must match the ID of the row
        /// in source. A mismatched pair yields a parent carrying another threshold's classes.
        /// </summary>
        internal static DbCmCashCountThreshold Create(DataStoreClient ds, long cmCashCountThresholdID, object source)
        {
            DbCmCashCountThreshold result = new DbCmCashCountThreshold();
            if (source is CM_CASH_COUNT_THRESHOLD)
            {
                CM_CASH_COUNT_THRESHOLD row = (CM_CASH_COUNT_THRESHOLD)source;
                result.CmCashCountThresholdID = new CmCashCountThresholdID(row.CmCashCountThresholdID);
                result.HierStrucID = new HierStrucID(row.HierStrucID);
                result.ObjectNumber = row.ObjectNumber;
                result.NameID = new StringNumberID(row.NameID);
                // The minimum and maximum are copied without checking that the minimum is not
                // above the maximum.
                result.MinThreshold = row.MinThreshold;
                result.MaxThreshold = row.MaxThreshold;
                result.MaxCountAttempts = row.MaxCountAttempts;
                result.OptionBits = new Bits(row.OptionBits);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CM_CASH_COUNT_THRESHOLD", RawFileType.CM_CASH_COUNT_THRESHOLD);
            }

            {
                // Runs only after the parent row has been accepted, because the else branch throws
                // first.
                List<CM_CASH_COUNT_THRSHLD_CLS> list = ds.Find_CM_CASH_COUNT_THRSHLD_CLS_List_By_CmCashCountThresholdID(cmCashCountThresholdID);
                result.CashCountThresholdClasses = new List<DbCmCashCountThresholdClass>();
                foreach (CM_CASH_COUNT_THRSHLD_CLS row in list)
                {
                    DbCmCashCountThresholdClass item = new DbCmCashCountThresholdClass();
                    // Adding the item before its fields are set is harmless, since the list holds
                    // a reference to the same object that the following lines fill.
                    result.CashCountThresholdClasses.Add(item);
                    // Child fields are copied inline here rather than through
                    // DbCmCashCountThresholdClass.Create. A new column must therefore be mapped in
                    // both places.
                    item.CmCashCountThresholdClassID = new CmCashCountThresholdClassID(row.CmCashCountThresholdClassID);
                    item.HierStrucID = new HierStrucID(row.HierStrucID);
                    item.ObjectNumber = row.ObjectNumber;
                    item.CmCashCountThresholdID = new CmCashCountThresholdID(row.CmCashCountThresholdID);
                    item.CmItemObjNum = row.CmItemObjNum;
                    item.MinThreshold = row.MinThreshold;
                    item.MaxThreshold = row.MaxThreshold;
                }
            }

            return result;
        }
    }
}
