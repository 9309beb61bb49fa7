/*
 * Holds a required-condiment rule for a menu item class: an SLU index, two thresholds with their
 * levels, a passthrough flag, and minimum and maximum values. Create copies it from a raw
 * REQUIRED_CONDIMENT record. Number gives the SLU index to code that looks the rule up by number.
 */
using System;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbRequiredCondiment : DbRecordBase
    {
        public DbKey.ReqdCndmntID ReqdCndmntID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.MenuItemClassID MenuItemClassID;
        public int SluIndex;
        public short Threshold1;
        public short Threshold1Level;
        public short Threshold2;
        public short Threshold2Level;
        public Boolean Passthrough;
        public short MinimumValue;
        public short MaximumValue;

        /// <summary>
        /// Returns SluIndex unchanged, so setting SluIndex also changes Number.
        /// </summary>
        public int Number { get { return this.SluIndex; } }

        /// <summary>
        /// Compares after ToUpper, so letter case does not matter. A null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "REQUIRED_CONDIMENT")
                return true;
            return false;
        }


        /// <summary>
        /// reqdCndmntID is not read, since all values come from source. Any other source type, or
        /// null, throws PartNotFound tagged with REQUIRED_CONDIMENT.
        /// </summary>
        internal static DbRequiredCondiment Create(DataStoreClient ds, int reqdCndmntID, object source)
        {
            DbRequiredCondiment dbRequiredCondiment = new DbRequiredCondiment();
            if (source is REQUIRED_CONDIMENT)
            {
                REQUIRED_CONDIMENT rec = (REQUIRED_CONDIMENT)source;
                dbRequiredCondiment.ReqdCndmntID = new DbKey.ReqdCndmntID(rec.ReqdCndmntID);
                // The threshold, minimum and maximum values are copied as short numbers without
                // any range check.
                dbRequiredCondiment.HierStrucID = new DbKey.HierStrucID (rec.HierStrucID);
                dbRequiredCondiment.MenuItemClassID = new DbKey.MenuItemClassID(rec.MenuItemClassID);
                dbRequiredCondiment.SluIndex = rec.SluIndex;
                dbRequiredCondiment.Threshold1 = rec.Threshold1;
                dbRequiredCondiment.Threshold1Level = rec.Threshold1Level;
                dbRequiredCondiment.Threshold2 = rec.Threshold2;
                dbRequiredCondiment.Threshold2Level = rec.Threshold2Level;
                dbRequiredCondiment.Passthrough = rec.Passthrough;
                dbRequiredCondiment.MinimumValue = rec.MinimumValue;
                dbRequiredCondiment.MaximumValue = rec.MaximumValue;

            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "REQUIRED_CONDIMENT", 
                    RawFileType.REQUIRED_CONDIMENT);
            }

            return dbRequiredCondiment;
        }

    }

}
