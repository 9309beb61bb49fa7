/*
 * Builds an in-memory dining table status definition set from a raw set record and attaches the
 * status definitions that belong to it. Create copies the set's keys and numbers. It then asks the
 * data store client for the raw status rows with the given set ID and converts each one into a
 * DbDiningTableStatusDef. FindStatusDefinition searches that list by StatusDefIndex.
 * ReferencesFile reports whether a raw file name is one of the two raw files this record is built
 * from.
 */
using System;
using EMC.Data.Constants;
using System.Collections.Generic;
using Elmetor.PosCore.Common;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbDiningTableStatusDefSet : DbRecordBase
    {
        public DbKey.DiningTableStatusDefSetID DiningTableStatusDefSetID;
        public DbKey.StringNumberID NameID;
        public int ObjectNumber;
        public DbKey.HierStrucID HierStrucID;
        public int DefaultIndex;
        public int DisabledIndex;

        /// <summary>
        /// Scans the list in order and returns the first definition whose StatusDefIndex equals
        /// index. If two definitions share an index, the one added earlier wins. Returns null when
        /// nothing matches or the list is empty, so callers must check for null.
        /// </summary>
        public DbDiningTableStatusDef FindStatusDefinition(int index)
        {
            foreach (DbDiningTableStatusDef def in this.StatusDefinitions)
            {
                if (def.StatusDefIndex == index)
                {
                    return def;
                }
            }
            return null;
        }

        /// <summary>
        /// Only args is upper-cased before the comparison; the constants are compared as they
        /// stand. A null args throws from ToUpper.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == RawFile.DINING_TABLE_STATUS_DEF_SET)
            {
                return true;
            }

            if (args.ToUpper() == RawFile.DINING_TABLE_STATUS_DEF)
            {
                return true;
            }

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

        /// <summary>
        /// Starts as an empty list so FindStatusDefinition works on an instance not built by
        /// Create. Create replaces it with a fresh list.
        /// </summary>
        public List<DbDiningTableStatusDef> StatusDefinitions = new List<DbDiningTableStatusDef>();

        /// <summary>
        /// source must be the raw set record. Any other type, including null, throws
        /// DataStoreFailedException with PartNotFound before any child lookup happens.
        /// </summary>
        internal static DbDiningTableStatusDefSet Create(DataStoreClient ds, int diningTableStatusDefSetID, object source)
        {
            DbDiningTableStatusDefSet dbDiningTableStatusDefSet = new DbDiningTableStatusDefSet();
            if (source is RawRecords.DINING_TABLE_STATUS_DEF_SET)
            {
                RawRecords.DINING_TABLE_STATUS_DEF_SET diningTableStatusDefSet = (RawRecords.DINING_TABLE_STATUS_DEF_SET)source;
                dbDiningTableStatusDefSet.DiningTableStatusDefSetID = new DbKey.DiningTableStatusDefSetID(diningTableStatusDefSet.DiningTableStatusDefSetID);
                dbDiningTableStatusDefSet.NameID = new DbKey.StringNumberID(diningTableStatusDefSet.NameID);
                dbDiningTableStatusDefSet.ObjectNumber = diningTableStatusDefSet.ObjectNumber;
                dbDiningTableStatusDefSet.HierStrucID = new DbKey.HierStrucID(diningTableStatusDefSet.HierStrucID);
                dbDiningTableStatusDefSet.DefaultIndex = diningTableStatusDefSet.DefaultIndex;
                dbDiningTableStatusDefSet.DisabledIndex = diningTableStatusDefSet.DisabledIndex;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, RawFile.DINING_TABLE_STATUS_DEF_SET, RawFileType.DINING_TABLE_STATUS_DEF_SET);
            }

            // Children are found by the diningTableStatusDefSetID parameter, not by the ID read
            // from source. The caller must pass the same ID as the record in source, or the list
            // will belong to another set.
            List<RawRecords.DINING_TABLE_STATUS_DEF> statusList = ds.Find_DINING_TABLE_STATUS_DEF_List_By_DiningTableStatusDefSetID(diningTableStatusDefSetID);

            dbDiningTableStatusDefSet.StatusDefinitions = new List<DbDiningTableStatusDef>();

            foreach (RawRecords.DINING_TABLE_STATUS_DEF diningTableStatutsDef in statusList)
            {
                DbDiningTableStatusDef dbDiningTableStatusDef = new DbDiningTableStatusDef();
                // The definition is added before its fields are filled. This is harmless because
                // the list holds the reference and the object is completed below.
                dbDiningTableStatusDefSet.StatusDefinitions.Add(dbDiningTableStatusDef);

                dbDiningTableStatusDef.DiningTableStatusDefID = new DbKey.DiningTableStatusDefID(diningTableStatutsDef.DiningTableStatusDefID);
                dbDiningTableStatusDef.DiningTableStatusDefSetID = new DbKey.DiningTableStatusDefSetID(diningTableStatutsDef.DiningTableStatusDefSetID);
                // The definition's name is initialized through the client from the raw NameID,
                // whereas the set itself keeps NameID only as a key.
                dbDiningTableStatusDef.Name.Initialize(ds, diningTableStatutsDef.NameID);
                dbDiningTableStatusDef.StatusDefIndex = diningTableStatutsDef.StatusDefIndex;
                dbDiningTableStatusDef.HierStrucID = new DbKey.HierStrucID(diningTableStatutsDef.HierStrucID);
                dbDiningTableStatusDef.ObjectKey = diningTableStatutsDef.ObjectKey;
                dbDiningTableStatusDef.OverrideImageName = diningTableStatutsDef.OverrideImageName;
                dbDiningTableStatusDef.OverrideColor = diningTableStatutsDef.OverrideColor;
                dbDiningTableStatusDef.OptionBits = new Bits(diningTableStatutsDef.OptionBits);
                dbDiningTableStatusDef.OverrideFgndColor = diningTableStatutsDef.OverrideFgndColor;
            }

            return dbDiningTableStatusDefSet;
        }
    }
}
