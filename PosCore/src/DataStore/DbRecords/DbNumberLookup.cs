/*
 * Wraps a NUMBER_LOOKUP row as a named record: the row's IDs and index are kept, and its NameID is
 * resolved through the data store into a DbStringEntry. Read fills an existing instance from a
 * row, while Create builds a new one from a source object and throws PartNotFound when that source
 * is not a NUMBER_LOOKUP. Both set the same four fields. GetName and SupportsName expose the
 * resolved name through the DbRecordBase members.
 */
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbNumberLookup : DbRecordBase
    {
        public const string TableName = "NUMBER_LOOKUP";

        public DbKey.NluID NluID;
        public DbKey.HierStrucID HierStrucID;
        public short NluIndex;
        public DbStringEntry Name;

        internal void Read(DataStoreClient ds, NUMBER_LOOKUP rawRecord)
        {
            NluID = new DbKey.NluID(rawRecord.NluID);
            HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
            NluIndex = rawRecord.NluIndex;
            Name.Initialize(ds, rawRecord.NameID);
        }

        public static bool ReferencesFile(string args)
        {
            return args.ToUpper() == "NUMBER_LOOKUP";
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
        /// The nluID argument is not read; every value comes from source.
        /// </summary>
        internal static DbNumberLookup Create(DataStoreClient ds, int nluID, object source)
        {
            DbNumberLookup numLookup = new DbNumberLookup();

            if (source is NUMBER_LOOKUP)
            {
                NUMBER_LOOKUP rawRecord = (NUMBER_LOOKUP)source;
                numLookup.NluID = new DbKey.NluID(rawRecord.NluID);
                numLookup.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                numLookup.NluIndex = rawRecord.NluIndex;
                numLookup.Name.Initialize(ds, rawRecord.NameID);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "NUMBER_LOOKUP", RawFileType.NUMBER_LOOKUP);
            }

            return numLookup;
        }

    }
}
