/*
 * Holds one job code row and builds it from a raw JOB_CODE record. Create accepts only that raw
 * type and throws PartNotFound otherwise. It wraps the ids in DbKey types, copies the numbers,
 * sets up Name from the raw NameID, and rebuilds OptionBits from the raw option value. Five
 * read-only properties then expose single flags of OptionBits. The overrides make ObjectNumber and
 * Name readable through DbRecordBase.
 */
using System;

using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbJobCode : DbRecordBase
    {
        //──────────────────────────────────────────────────────
        // Primary Key
        //──────────────────────────────────────────────────────
        public DbKey.JobCodeID JobCodeID;

        //──────────────────────────────────────────────────────
        // Foreign Keys
        //──────────────────────────────────────────────────────
        public DbKey.HierStrucID HierStrucID;

        //──────────────────────────────────────────────────────
        // Fields
        //──────────────────────────────────────────────────────
        public Bits OptionBits = new Bits(5);
        public int ObjectNumber;
        public DbStringEntry Name;
        public int ReportGroup;
        /// <summary>
        /// This is a second hierarchy key, separate from the record's own HierStrucID. Create fills
        /// it from the raw AvailableHierStrucID.
        /// </summary>
        public DbKey.HierStrucID AvailableHierStrucID;
        public DbKey.RoleID RoleID;
        public DbKey.EmpClassID EmpClassID;
        /// <summary>
        /// Copied as stored, with no range check on the level.
        /// </summary>
        public int ClkInPrivLevel;

        //──────────────────────────────────────────────────────
        // Operations
        //──────────────────────────────────────────────────────
        public bool PromptForDirTip { get { return OptionBits.CheckBit(1); } }
        public bool PromptForIndirTip { get { return OptionBits.CheckBit(2); } }
        public bool NoClkOutWOpnChk { get { return OptionBits.CheckBit(3); } }
        public bool UseSchedForEarlyClkin { get { return OptionBits.CheckBit(4); } }
        public bool PromptForRvc { get { return OptionBits.CheckBit(5); } }

        public static bool ReferencesFile(string args)
        {
            // Upper-casing makes "job_code" match too. A null args throws NullReferenceException.
            if (args.ToUpper() == "JOB_CODE")
                return true;
            else
                return false;
        }

        //──────────────────────────────────────────────────────
        // Interface Implementation
        //──────────────────────────────────────────────────────
        public override int GetObjectNumber() { return ObjectNumber; }
        public override bool SupportsObjectNumber() { return true; }
        public override DbStringEntry GetName() { return Name; }
        public override bool SupportsName() { return true; }

        //──────────────────────────────────────────────────────
        // Conversion Operations
        //──────────────────────────────────────────────────────
        internal static DbJobCode Create(DataStoreClient ds, int jobCodeID, object source)
        {
            DbJobCode record = new DbJobCode();
            // Null or a different record type fails here and ends in the PartNotFound exception.
            if (source is RawRecords.JOB_CODE) {
                RawRecords.JOB_CODE rawRecord = (RawRecords.JOB_CODE)source;
                record.JobCodeID = new DbKey.JobCodeID(rawRecord.JobCodeID);
                record.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                record.ObjectNumber = rawRecord.ObjectNumber;
                record.Name.Initialize(ds, rawRecord.NameID);
                record.ReportGroup = rawRecord.ReportGroup;
                // The default Bits from the field initializer is discarded at this step. All five
                // flag properties read the raw option value from here on.
                record.OptionBits = new Bits(rawRecord.OptionBits);
                // RoleID and EmpClassID below are wrapped the same way, so each link keeps its own
                // key type.
                record.AvailableHierStrucID = new DbKey.HierStrucID(rawRecord.AvailableHierStrucID);
                record.RoleID = new DbKey.RoleID(rawRecord.RoleID);
                record.EmpClassID = new DbKey.EmpClassID(rawRecord.EmpClassID);
                record.ClkInPrivLevel = rawRecord.ClkInPrivLevel;
            }
            else
                throw new DataStore.DataStoreFailedException(
                        DataStoreStatus.PartNotFound, "JOB_CODE", RawFileType.JOB_CODE);
            return record;
        }

    }
}
