/*
 * Builds a DbDistributionGroup from a raw DISTRIBUTION_GROUP row. Create checks the source type,
 * wraps the ID columns in DbKey values, initializes Name through the data store client and
 * replaces the option bits. It throws DataStoreFailedException for any other type.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbDistributionGroup : DbRecordBase
    {
        public DbKey.DistributionGroupID DistributionGroupID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbStringEntry Name;
        /// <summary>
        /// A single flag; DistributeOrdersEvenlyAmongOD reads bit 1 of the set that Create builds
        /// from the row.
        /// </summary>
        public Bits OptionBits = new Bits(1);
        public bool DistributeOrdersEvenlyAmongOD { get { return OptionBits.CheckBit(1); } }

        public static bool ReferencesFile(String args)
        {
            // Matching is case-insensitive because the argument is upper-cased first; passing null
            // throws from ToUpper.
            if (args.ToUpper() == "DISTRIBUTION_GROUP") return true;
            return false;
        }

        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        public override DbStringEntry GetName()
        {
            return Name;
        }

        public override bool SupportsName()
        {
            return true;
        }

        internal static DbDistributionGroup Create(DataStoreClient ds, int distributionGroupID, object source)
        {
            DbDistributionGroup record = new DbDistributionGroup();

            if (source is DISTRIBUTION_GROUP)
            {
                DISTRIBUTION_GROUP _tempSource = (DISTRIBUTION_GROUP)source;

                record.DistributionGroupID = new DbKey.DistributionGroupID(_tempSource.DistributionGroupID);
                record.HierStrucID = new DbKey.HierStrucID(_tempSource.HierStrucID);
                record.ObjectNumber = _tempSource.ObjectNumber;
                // Name is initialized in place from the raw NameID through the data store client
                // ds.
                record.Name.Initialize(ds, _tempSource.NameID);
                record.OptionBits = new Bits(_tempSource.OptionBits);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "DISTRIBUTION_GROUP", RawFileType.DISTRIBUTION_GROUP);
            }

            return record;
        }
    }
}
