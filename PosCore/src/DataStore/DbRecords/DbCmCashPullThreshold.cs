/***********************************************************
 *   DbCmCashPullThreshold
 * 
 ***********************************************************/
using wsDataStoreTaskLib;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
using System.Collections.Generic;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Cash pull threshold built from one CM_CASH_PULL_THRESHOLD record together with the
    /// CM_CASH_PULL_THRESHOLD_LEVEL rows that the data store returns for it. Those rows are copied
    /// into ThresholdLevels when Create runs.
    /// </summary>
    public class DbCmCashPullThreshold : DbRecordBase
    {
        public DbKey.CmCashPullThresholdID CmCashPullThresholdID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbStringEntry Name;
        public short ChitQuantity;

        /// <summary>
        /// This list is never null: it is set here and replaced by a fresh list in Create. It is
        /// empty, not null, when no levels are found.
        /// </summary>
        public List<DbCmCashPullThresholdLevel> ThresholdLevels = new List<DbCmCashPullThresholdLevel>();


        /// <summary>
        /// Both the parent file and the level file match, because Create reads from each. The
        /// comparison is case-insensitive through ToUpper.
        /// </summary>
        public static bool ReferencesFile(string args)
        {

            if (args.ToUpper() == "CM_CASH_PULL_THRESHOLD")
            {
                return true;
            }
            if (args.ToUpper() == "CM_CASH_PULL_THRESHOLD_LEVEL")
            {
                return true;
            }
            return false;
        }

        override public int GetObjectNumber()
        {
            return ObjectNumber;
        }

        override public bool SupportsObjectNumber()
        {
            return true;
        }

        override public DbStringEntry GetName()
        {
            return Name;
        }

        override public bool SupportsName()
        {
            return true;
        }

        /// <summary>
        /// The parent fields are copied first, and a source that is not a CM_CASH_PULL_THRESHOLD
        /// throws PartNotFound before any level lookup happens. Levels are attached only after the
        /// parent is filled.
        /// </summary>
        internal static DbCmCashPullThreshold Create(DataStoreClient ds, long cmCashPullThresholdID, object source)
        {
            var newRec = new DbCmCashPullThreshold();

            if (source is CM_CASH_PULL_THRESHOLD)
            {

                var record = (CM_CASH_PULL_THRESHOLD)source;

                newRec.CmCashPullThresholdID = new DbKey.CmCashPullThresholdID(record.CmCashPullThresholdID);
                newRec.HierStrucID = new DbKey.HierStrucID(record.HierStrucID);
                newRec.ObjectNumber = record.ObjectNumber;
                // Name is initialised through the data store client from the record's NameID; the
                // ID itself is not kept on this record.
                newRec.Name.Initialize(ds, record.NameID);
                newRec.ChitQuantity = record.ChitQuantity;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CM_CASH_PULL_THRESHOLD", RawFileType.CM_CASH_PULL_THRESHOLD);
            }

            // Levels are looked up by the cmCashPullThresholdID argument, not by the key just read
            // from source. Callers must pass the ID that matches source, or levels from another
            // threshold are attached.
            var List_CM_CASH_PULL_THRESHOLD_LEVEL = ds.Find_CM_CASH_PULL_THRESHOLD_LEVEL_List_By_CmCashPullThresholdID(cmCashPullThresholdID);

            newRec.ThresholdLevels = new System.Collections.Generic.List<DbCmCashPullThresholdLevel>();
            foreach (var record in List_CM_CASH_PULL_THRESHOLD_LEVEL)
            {
                // Each level is added to the list before its fields are set. This is harmless
                // because the list holds the same reference. The field copies below repeat the
                // mapping in DbCmCashPullThresholdLevel.Create, so a field added there must also
                // be added here.
                var dbRecord = new DbCmCashPullThresholdLevel();
                newRec.ThresholdLevels.Add(dbRecord);

                dbRecord.CmCashPullThresholdLevelID = new DbKey.CmCashPullThresholdLevelID(record.CmCashPullThresholdLevelID);
                dbRecord.HierStrucID = new DbKey.HierStrucID(record.HierStrucID);
                dbRecord.ObjectNumber = record.ObjectNumber;
                dbRecord.Name.Initialize(ds, record.NameID);
                // The stored option bits replace the default Bits(1) instance created by the
                // level's field initialiser.
                dbRecord.OptionBits = new Bits(record.OptionBits);
                dbRecord.CmCashPullThresholdID = new DbKey.CmCashPullThresholdID(record.CmCashPullThresholdID);
                dbRecord.Amount = record.Amount;
            }
            return newRec;
        }
    }
}
