/*
 * Converts a raw DINING_TABLE_CLASS row into a DbDiningTableClass record through a type-checked,
 * field-by-field copy, and throws DataStoreFailedException for any other source type. Here the
 * name stays a raw StringNumberID key instead of a DbStringEntry. The class overrides only the
 * object-number members, not GetName or SupportsName.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbDiningTableClass : DbRecordBase
    {
        public DbKey.DiningTableClassID DiningTableClassID;
        public DbKey.StringNumberID NameID;
        public int ObjectNumber;
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// Both cover limits are copied unchanged from the row; Create applies no range check to
        /// either.
        /// </summary>
        public short MinimumCovers;
        public short MaximumCovers;
        public string DefaultImageName;
        public string DefaultColor;
        /// <summary>
        /// One flag, read by IsEnhancedTable as bit 1; Create swaps this default for the row's
        /// bits.
        /// </summary>
        public Bits OptionBits = new Bits(1);
        public string DefaultFgndColor;
        public int DiningTableStatusDefSetNum;
        public bool IsEnhancedTable { get { return OptionBits.CheckBit(1); } }

        public static bool ReferencesFile(String args)
        {
            if (args.ToUpper() == "DINING_TABLE_CLASS") return true;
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

        internal static DbDiningTableClass Create(DataStoreClient ds, int diningTableClassID, object source)
        {
            DbDiningTableClass record = new DbDiningTableClass();

            if (source is DINING_TABLE_CLASS)
            {
                DINING_TABLE_CLASS _tempSource = (DINING_TABLE_CLASS)source;

                record.DiningTableClassID = new DbKey.DiningTableClassID(_tempSource.DiningTableClassID);
                record.NameID = new DbKey.StringNumberID(_tempSource.NameID);
                record.ObjectNumber = _tempSource.ObjectNumber;
                record.HierStrucID = new DbKey.HierStrucID(_tempSource.HierStrucID);
                record.MinimumCovers = _tempSource.MinimumCovers;
                record.MaximumCovers = _tempSource.MaximumCovers;
                // The image name and colour strings are taken from the raw row without parsing, so
                // their format is whatever the row holds.
                record.DefaultImageName = _tempSource.DefaultImageName;
                record.DefaultColor = _tempSource.DefaultColor;
                record.OptionBits = new Bits(_tempSource.OptionBits);
                record.DefaultFgndColor = _tempSource.DefaultFgndColor;
                record.DiningTableStatusDefSetNum = _tempSource.DiningTableStatusDefSetNum;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "DINING_TABLE_CLASS", RawFileType.DINING_TABLE_CLASS);
            }

            return record;
        }
    }
}
