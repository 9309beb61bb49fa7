/*
 * Carries one discount trigger group row as plain public fields; only ReferencesFile has any
 * logic.
 */
using System;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    [Serializable()]
    public class DbDiscountTriggerGroup : DbRecordBase
    {

        public DbKey.DscntTrgGrpID DscntTrgGrpID = new DbKey.DscntTrgGrpID();
        public DbKey.DscntID DscntID = new DbKey.DscntID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public int MIGroupObjNum;
        public int CndmntMIGroupObjNum;
        public int Quantity;
        public decimal Total;
        public short OrderNum;

        public new static bool ReferencesFile(string args)
        {
            // Uppercases before comparing, so any casing of DISCOUNT_TRIGGER_GROUP matches; other
            // names, including partial ones, return false.
            if (args.ToUpper() == "DISCOUNT_TRIGGER_GROUP")
                return true;
            else
                return false;
        }

    }
}
