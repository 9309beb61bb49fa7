/***********************************************************
 *   DbCmCashPullThresholdLevel
 * 
 ***********************************************************/
using wsDataStoreTaskLib;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// One level of a cash pull threshold. It holds an Amount linked to its parent threshold
    /// through CmCashPullThresholdID, plus an object number, a name and option bits.
    /// </summary>
    public class DbCmCashPullThresholdLevel : DbRecordBase
    {
        public DbKey.CmCashPullThresholdLevelID CmCashPullThresholdLevelID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbStringEntry Name;
        /// <summary>
        /// This default is kept only on an instance built without Create; every successful Create
        /// replaces it with the record's bits.
        /// </summary>
        public Bits OptionBits = new Bits(1);
        public DbKey.CmCashPullThresholdID CmCashPullThresholdID;
        public decimal Amount;


        /// <summary>
        /// Only the level file matches here, unlike DbCmCashPullThreshold, which also answers to
        /// its parent file. The match is case-insensitive; a null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {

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
        /// Builds a standalone level from source. The cmCashPullThresholdLevelID argument is not
        /// read. A source of any type other than CM_CASH_PULL_THRESHOLD_LEVEL throws PartNotFound.
        /// </summary>
        internal static DbCmCashPullThresholdLevel Create(DataStoreClient ds, long cmCashPullThresholdLevelID, object source)
        {
            var newRec = new DbCmCashPullThresholdLevel();

            if (source is CM_CASH_PULL_THRESHOLD_LEVEL)
            {

                var record = (CM_CASH_PULL_THRESHOLD_LEVEL)source;

                newRec.CmCashPullThresholdLevelID = new DbKey.CmCashPullThresholdLevelID(record.CmCashPullThresholdLevelID);
                newRec.HierStrucID = new DbKey.HierStrucID(record.HierStrucID);
                newRec.ObjectNumber = record.ObjectNumber;
                // Name is filled through the data store client from the record's NameID.
                newRec.Name.Initialize(ds, record.NameID);
                newRec.OptionBits = new Bits(record.OptionBits);
                newRec.CmCashPullThresholdID = new DbKey.CmCashPullThresholdID(record.CmCashPullThresholdID);
                newRec.Amount = record.Amount;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CM_CASH_PULL_THRESHOLD_LEVEL", RawFileType.CM_CASH_PULL_THRESHOLD_LEVEL);
            }


            return newRec;
        }

        /// <summary>
        /// Reads bit 1 of the stored OptionBits through CheckBit. No other bit has an accessor on
        /// this class.
        /// </summary>
        public bool NeedApproval { get { return OptionBits.CheckBit(1); } }


    }
}
