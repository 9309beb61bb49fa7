/*
 * Holds one discount award group row as typed fields and builds it from a raw DISCOUNT_AWARD_GROUP
 * record. Create checks the runtime type of the object it is given and throws if it is not that
 * raw record. Otherwise it wraps each id column in its own DbKey type and copies every other
 * column unchanged. ReferencesFile lets callers ask whether a file name belongs to this record
 * type.
 */
using System;

using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbDiscountAwardGroup : DbRecordBase
    {
        //──────────────────────────────────────────────────────
        // Primary Key
        //──────────────────────────────────────────────────────
        public DbKey.DscntAwardGrpID DscntAwardGrpID;

        //──────────────────────────────────────────────────────
        // Foreign Keys
        //──────────────────────────────────────────────────────
        public DbKey.DscntID DscntID;
        public DbKey.HierStrucID HierStrucID;

        //──────────────────────────────────────────────────────
        // Fields
        //──────────────────────────────────────────────────────
        public int MIGroupObjNum;
        public short AwardType;
        public decimal Percentage;
        public decimal Amount;
        public int Count;
        public int MaxCount;
        public short OrderNum;

        //──────────────────────────────────────────────────────
        // Operations
        //──────────────────────────────────────────────────────
        public static bool ReferencesFile(string args)
        {
            // The input is upper-cased before the comparison, so "discount_award_group" and
            // "Discount_Award_Group" both return true. A null args throws NullReferenceException
            // from ToUpper instead of returning false.
            if (args.ToUpper() == "DISCOUNT_AWARD_GROUP")
                return true;
            else
                return false;
        }

        //──────────────────────────────────────────────────────
        // Conversion Operations
        //──────────────────────────────────────────────────────
        internal static DbDiscountAwardGroup Create(DataStoreClient ds, int dscntAwardGrpID, object source)
        {
            DbDiscountAwardGroup record = new DbDiscountAwardGroup();
            // A null source fails this type test in the same way as a record of another type. Both
            // cases reach the PartNotFound exception below, so a partly filled record is never
            // returned.
            if (source is RawRecords.DISCOUNT_AWARD_GROUP) {
                RawRecords.DISCOUNT_AWARD_GROUP rawRecord = (RawRecords.DISCOUNT_AWARD_GROUP)source;
                // The three ids become separate DbKey types, so the compiler rejects a discount id
                // passed where an award group id or hierarchy id is expected. The key values are
                // taken from the raw record.
                record.DscntAwardGrpID = new DbKey.DscntAwardGrpID(rawRecord.DscntAwardGrpID);
                record.DscntID = new DbKey.DscntID(rawRecord.DscntID);
                record.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                record.MIGroupObjNum = rawRecord.MIGroupObjNum;
                // AwardType, Percentage, Amount, Count, MaxCount and OrderNum keep their stored
                // values. Zero, negative or out-of-range numbers pass through here without checks
                // or defaults.
                record.AwardType = rawRecord.AwardType;
                record.Percentage = rawRecord.Percentage;
                record.Amount = rawRecord.Amount;
                record.Count = rawRecord.Count;
                record.MaxCount = rawRecord.MaxCount;
                record.OrderNum = rawRecord.OrderNum;
            }
            else
                throw new DataStore.DataStoreFailedException(
                        DataStoreStatus.PartNotFound, "DISCOUNT_AWARD_GROUP", RawFileType.DISCOUNT_AWARD_GROUP);
            return record;
        }

    }
}
