/*
 * Holds one discount trigger group row as typed fields and builds it from a raw
 * DISCOUNT_TRIGGER_GROUP record. Create accepts only that raw type and throws a PartNotFound
 * DataStoreFailedException for anything else. It wraps the primary key and both foreign keys in
 * DbKey types and copies the group numbers, quantity, total and order number as stored.
 */
using System;

using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbDiscountTriggerGroup : DbRecordBase
    {
        //──────────────────────────────────────────────────────
        // Primary Key
        //──────────────────────────────────────────────────────
        public DbKey.DscntTrgGrpID DscntTrgGrpID;

        //──────────────────────────────────────────────────────
        // Foreign Keys
        //──────────────────────────────────────────────────────
        public DbKey.DscntID DscntID;
        public DbKey.HierStrucID HierStrucID;

        //──────────────────────────────────────────────────────
        // Fields
        //──────────────────────────────────────────────────────
        public int MIGroupObjNum;
        public int CndmntMIGroupObjNum;
        public int Quantity;
        public decimal Total;
        public short OrderNum;

        //──────────────────────────────────────────────────────
        // Operations
        //──────────────────────────────────────────────────────
        public static bool ReferencesFile(string args)
        {
            // The comparison is case-insensitive because of ToUpper, so "discount_trigger_group"
            // matches. A null args throws rather than returning false.
            if (args.ToUpper() == "DISCOUNT_TRIGGER_GROUP")
                return true;
            else
                return false;
        }

        //──────────────────────────────────────────────────────
        // Conversion Operations
        //──────────────────────────────────────────────────────
        internal static DbDiscountTriggerGroup Create(DataStoreClient ds, int dscntTrgGrpID, object source)
        {
            DbDiscountTriggerGroup record = new DbDiscountTriggerGroup();
            // The type test also rejects null, because `null is T` is false. A missing source and
            // a wrong source therefore raise the same exception.
            if (source is RawRecords.DISCOUNT_TRIGGER_GROUP) {
                RawRecords.DISCOUNT_TRIGGER_GROUP rawRecord = (RawRecords.DISCOUNT_TRIGGER_GROUP)source;
                // Keys are wrapped so the trigger group id, discount id and hierarchy id cannot be
                // swapped by mistake at compile time.
                record.DscntTrgGrpID = new DbKey.DscntTrgGrpID(rawRecord.DscntTrgGrpID);
                record.DscntID = new DbKey.DscntID(rawRecord.DscntID);
                record.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                record.MIGroupObjNum = rawRecord.MIGroupObjNum;
                // CndmntMIGroupObjNum is copied next to MIGroupObjNum. Quantity and Total keep
                // their raw values, so a zero or negative value is carried through unchanged.
                record.CndmntMIGroupObjNum = rawRecord.CndmntMIGroupObjNum;
                record.Quantity = rawRecord.Quantity;
                record.Total = rawRecord.Total;
                record.OrderNum = rawRecord.OrderNum;
            }
            else
                throw new DataStore.DataStoreFailedException(
                        DataStoreStatus.PartNotFound, "DISCOUNT_TRIGGER_GROUP", RawFileType.DISCOUNT_TRIGGER_GROUP);
            return record;
        }

    }
}
