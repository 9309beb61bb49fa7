using System;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Thhe records data as defined by its hierarchy defintion
    /// </summary>
    public class DbStringNumber : DbRecordBase
    {
        public const string TableName = "STRING_NUMBERS";

        #region referenced records

        /// <summary>
        /// This will contain the *name* required for this object
        /// </summary>
        public DbStringEntry StringNumber = new DbStringEntry();

        #endregion

        #region properties

        /// <summary>
        /// Focus hierarchy to which the internal record belongs.
        /// </summary>
        public DbKey.HierStrucID HierStrucID;

        /// <summary>
        /// File into which the record of this object type is stored
        /// </summary>
        public int FileNum;

        /// <summary>
        /// specifies record number withing its assigned file
        /// </summary>
        public int ObjectNumber;

        /// <summary>
        /// Master definition sequence number of record
        /// </summary>
        public int DefSequenceNum;

        /// <summary>
        /// Local sequence number for this specific hierarchy
        /// </summary>
        public int PrSequenceNum;

        /// <summary>
        /// Legacy representation of posref value
        /// </summary>
        public long PosRef;
        #endregion

        /// <summary>
        /// Only the STRING_NUMBERS file affects this record. The comparison ignores case, and a
        /// null name throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "STRING_NUMBERS") return true;

            return false;
        }

        /// <summary>
        /// The object number reported to callers is the raw ObjectNumber, copied unchanged in
        /// Create.
        /// </summary>
        public override int GetObjectNumber() { return ObjectNumber; }
        public override bool SupportsObjectNumber() { return true; }

        /// <summary>
        /// The stringNumberID argument is not read. Every value comes from source, which must be a
        /// STRING_NUMBERS row.
        /// </summary>
        internal static DbStringNumber Create(DataStoreClient ds,long stringNumberID,object source)
        {
            DbStringNumber record = new DbStringNumber();

            if (source is STRING_NUMBERS)
            {
                STRING_NUMBERS rawRecord = (STRING_NUMBERS)source;
                // The raw hierarchy id is wrapped in its typed key so it cannot be mixed up with
                // other id kinds.
                record.HierStrucID          = new DbKey.HierStrucID(rawRecord.HierStrucID);
                record.FileNum              = rawRecord.FileNum;
                record.ObjectNumber         = rawRecord.ObjectNumber;
                record.DefSequenceNum       = rawRecord.DefSequenceNum;
                record.PrSequenceNum        = rawRecord.PrSequenceNum;
                record.PosRef               = rawRecord.PosRef;
                record.StringNumber.Initialize(ds, rawRecord.StringNumberID);
            }
            else
            {
                // Any other source type, including null, is reported as a missing STRING_NUMBERS
                // part rather than returning an empty record.
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "STRING_NUMBERS", RawFileType.STRING_NUMBERS);
            }
            return record;
        }
    }

    
}
