/*
 * Describes one sales itemizer by index with a name, in the same shape as DbNumberLookup. Read
 * fills it from a raw SALES_ITEMIZER row.
 */
#region

using CommonUtilities;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbSalesItemizer : DbRecordBase
    {
        public DbKey.SlsItmzrID SlsItmzrID = new DbKey.SlsItmzrID(); // Link
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID(); // Link

        public short SlsItmzrIndex = 0; // Key

        public DbStringEntry Name = new DbStringEntry(); // Link

        internal void Read(DataStoreClient ds, SALES_ITEMIZER rawRecord)
        {
            // The ids become new key objects, and the index is copied as a short.
            SlsItmzrID = new DbKey.SlsItmzrID(rawRecord.SlsItmzrID);
            HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
            SlsItmzrIndex = rawRecord.SlsItmzrIndex;
            // Name keeps its existing DbStringEntry, initialized from the raw name id through the
            // data store client. GetName therefore returns the same instance before and after
            // Read.
            Name.Initialize(ds, rawRecord.NameID);
        }

        // ReSharper disable once RedundantAssignment
        public static bool ReferencesFile(string args)
        {
            // Database files referenced by this record...
            if (args.ToUpper() == "SALES_ITEMIZER")
            {
                return true;
            }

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
}
