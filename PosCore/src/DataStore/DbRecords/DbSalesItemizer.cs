/*
 * Wraps a SALES_ITEMIZER row as a named record: the IDs and index are kept, and NameID is resolved
 * to a DbStringEntry through the data store. Read refills an existing instance from a row. Create
 * builds a new one, takes every value from source, and throws PartNotFound when source is not a
 * SALES_ITEMIZER. GetName and SupportsName publish the name through the DbRecordBase overrides.
 */
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbSalesItemizer : DbRecordBase
    {
        public DbKey.SlsItmzrID SlsItmzrID;
        public DbKey.HierStrucID HierStrucID;
        public short SlsItmzrIndex;
        public DbStringEntry Name;

        internal void Read(DataStoreClient ds, SALES_ITEMIZER rawRecord)
        {
            SlsItmzrID = new DbKey.SlsItmzrID(rawRecord.SlsItmzrID);
            HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
            SlsItmzrIndex = rawRecord.SlsItmzrIndex;
            Name.Initialize(ds, rawRecord.NameID);
        }

        public static bool ReferencesFile(string args)
        {
            return args.ToUpper() == "SALES_ITEMIZER";
        }

        public override DbStringEntry GetName()
        {
            return Name;
        }

        public override bool SupportsName()
        {
            return true;
        }

        /// <summary>
        /// The slsItmzrID argument is not read, and a null source fails the is-test and also
        /// throws.
        /// </summary>
        internal static DbSalesItemizer Create(DataStoreClient ds, int slsItmzrID, object source)
        {
            DbSalesItemizer salItemizer = new DbSalesItemizer();

            if (source is SALES_ITEMIZER)
            {
                SALES_ITEMIZER rawRecord = (SALES_ITEMIZER)source;
                salItemizer.SlsItmzrID = new DbKey.SlsItmzrID(rawRecord.SlsItmzrID);
                salItemizer.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                salItemizer.SlsItmzrIndex = rawRecord.SlsItmzrIndex;
                salItemizer.Name.Initialize(ds, rawRecord.NameID);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "SALES_ITEMIZER", RawFileType.SALES_ITEMIZER);
            }

            return salItemizer;
        }
    }
}
