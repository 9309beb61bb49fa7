/*
 * Describes one number lookup entry by index with a name. Read fills it from a raw NUMBER_LOOKUP
 * row, and the name is exposed through the base-class name overrides.
 */
#region

using CommonUtilities;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbNumberLookup : DbRecordBase
    {
        public DbKey.NluID NluID = new DbKey.NluID(); // Link
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID(); // Link

        public short NluIndex = 0; // Key

        public DbStringEntry Name = new DbStringEntry(); // Link

        internal void Read(DataStoreClient ds, NUMBER_LOOKUP rawRecord)
        {
            // The id fields are replaced with new key objects built from the raw ids.
            NluID = new DbKey.NluID(rawRecord.NluID);
            HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
            NluIndex = rawRecord.NluIndex;
            // Name is not replaced. The existing entry is initialized from the raw name id using
            // the data store client, which is why Read needs ds.
            Name.Initialize(ds, rawRecord.NameID);
        }

        // ReSharper disable once RedundantAssignment
        public static bool ReferencesFile(string args)
        {
            // Database files referenced by this record...
            if (args.ToUpper() == "NUMBER_LOOKUP")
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
