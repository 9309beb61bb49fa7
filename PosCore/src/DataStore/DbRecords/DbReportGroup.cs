/*
 * Holds one report group row and builds it from a raw REPORT_GROUP record. Create accepts only
 * that raw type and throws PartNotFound otherwise. It wraps the ids in DbKey types, copies the
 * type and last posting time, sets up Name from the raw NameID, and rebuilds OptionBits from the
 * raw value. Five read-only flag properties each test one bit of OptionBits. The overrides make
 * ObjectNumber and Name readable through DbRecordBase.
 */
using System;

using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbReportGroup : DbRecordBase
    {
        //──────────────────────────────────────────────────────
        // Primary Key
        //──────────────────────────────────────────────────────
        public DbKey.RptGrpID RptGrpID;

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
        public short RptGrpType;
        /// <summary>
        /// LastPostingTime is a DateTime copied as stored; nothing here updates it.
        /// </summary>
        public DateTime LastPostingTime;

        //──────────────────────────────────────────────────────
        // Operations
        //──────────────────────────────────────────────────────
        public bool IncInBankDue { get { return OptionBits.CheckBit(1); } }
        public bool SubtractFromBankDue { get { return OptionBits.CheckBit(2); } }
        public bool NotInclInTmedBrkdown { get { return OptionBits.CheckBit(3); } }
        public bool NoDispInBlindDrop { get { return OptionBits.CheckBit(4); } }
        public bool Deposit { get { return OptionBits.CheckBit(5); } }

        public static bool ReferencesFile(string args)
        {
            // Case-insensitive through ToUpper, so "report_group" matches. A null args throws.
            if (args.ToUpper() == "REPORT_GROUP")
                return true;
            else
                return false;
        }

        //──────────────────────────────────────────────────────
        // Interface Implementation
        //──────────────────────────────────────────────────────
        public override int GetObjectNumber() { return ObjectNumber; }
        /// <summary>
        /// Returns true so base-type callers know GetObjectNumber gives this group's ObjectNumber.
        /// SupportsName does the same for Name.
        /// </summary>
        public override bool SupportsObjectNumber() { return true; }
        public override DbStringEntry GetName() { return Name; }
        public override bool SupportsName() { return true; }

        //──────────────────────────────────────────────────────
        // Conversion Operations
        //──────────────────────────────────────────────────────
        internal static DbReportGroup Create(DataStoreClient ds, int rptGrpID, object source)
        {
            DbReportGroup record = new DbReportGroup();
            // A null source is also rejected here and ends in the PartNotFound exception.
            if (source is RawRecords.REPORT_GROUP) {
                RawRecords.REPORT_GROUP rawRecord = (RawRecords.REPORT_GROUP)source;
                record.RptGrpID = new DbKey.RptGrpID(rawRecord.RptGrpID);
                record.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                record.ObjectNumber = rawRecord.ObjectNumber;
                record.Name.Initialize(ds, rawRecord.NameID);
                record.RptGrpType = rawRecord.RptGrpType;
                // The raw option value replaces the default Bits, so all five flag properties read
                // stored data from here on.
                record.OptionBits = new Bits(rawRecord.OptionBits);
                record.LastPostingTime = rawRecord.LastPostingTime;
            }
            else
                throw new DataStore.DataStoreFailedException(
                        DataStoreStatus.PartNotFound, "REPORT_GROUP", RawFileType.REPORT_GROUP);
            return record;
        }

    }
}
