/*
 * Carries one discount award group row as public fields, with its key fields created up front so
 * they are never null.
 */
using System;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    [Serializable()]
    public class DbDiscountAwardGroup : DbRecordBase
    {

        public DbKey.DscntAwardGrpID DscntAwardGrpID = new DbKey.DscntAwardGrpID();
        public DbKey.DscntID DscntID = new DbKey.DscntID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public int MIGroupObjNum;
        public short AwardType;
        public decimal Percentage;
        public decimal Amount;
        public int Count;
        public int MaxCount;
        public short OrderNum;

        public new static bool ReferencesFile(string args)
        {
            // Case-insensitive by uppercasing: "Discount_Award_Group" returns true, while a null
            // argument throws NullReferenceException from ToUpper.
            if (args.ToUpper() == "DISCOUNT_AWARD_GROUP")
                return true;
            else
                return false;
        }

    }
}
