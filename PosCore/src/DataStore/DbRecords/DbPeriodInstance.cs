/*
 * Holds one period instance row and builds it from a raw PERIOD_INSTANCE record. Create accepts
 * only that raw type and throws PartNotFound for anything else. It wraps the primary key and two
 * foreign keys in DbKey types and copies five DateTime values and the previous-instance id as
 * stored. Create takes a long id, unlike the int ids of most sibling records.
 */
using System;

using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbPeriodInstance : DbRecordBase
    {
        //──────────────────────────────────────────────────────
        // Primary Key
        //──────────────────────────────────────────────────────
        public DbKey.PeriodInstID PeriodInstID;

        //──────────────────────────────────────────────────────
        // Foreign Keys
        //──────────────────────────────────────────────────────
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// PeriodID links to the period definition, which is a key type separate from PeriodInstID.
        /// </summary>
        public DbKey.PeriodID PeriodID;

        //──────────────────────────────────────────────────────
        // Fields
        //──────────────────────────────────────────────────────
        public DateTime StartTime;
        public DateTime EndTime;
        public DateTime BusinessDate;
        public DateTime LocalStartTime;
        public DateTime LocalEndTime;
        /// <summary>
        /// PrevPeriodInstID stays a plain long rather than a DbKey.PeriodInstID. Code that follows
        /// it must wrap it before using it where the typed key is required.
        /// </summary>
        public long PrevPeriodInstID;

        //──────────────────────────────────────────────────────
        // Operations
        //──────────────────────────────────────────────────────
        public static bool ReferencesFile(string args)
        {
            // Upper-casing makes the check case-insensitive, so "period_instance" returns true. A
            // null args throws.
            if (args.ToUpper() == "PERIOD_INSTANCE")
                return true;
            else
                return false;
        }

        //──────────────────────────────────────────────────────
        // Conversion Operations
        //──────────────────────────────────────────────────────
        internal static DbPeriodInstance Create(DataStoreClient ds, long periodInstID, object source)
        {
            DbPeriodInstance record = new DbPeriodInstance();
            // Null fails this type test as well, so a missing source raises the same PartNotFound
            // exception as a wrong one.
            if (source is RawRecords.PERIOD_INSTANCE) {
                RawRecords.PERIOD_INSTANCE rawRecord = (RawRecords.PERIOD_INSTANCE)source;
                record.PeriodInstID = new DbKey.PeriodInstID(rawRecord.PeriodInstID);
                record.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                record.PeriodID = new DbKey.PeriodID(rawRecord.PeriodID);
                // The five DateTime values are copied as stored. No conversion between
                // StartTime/EndTime and LocalStartTime/LocalEndTime happens here, and no check
                // confirms that EndTime comes after StartTime.
                record.StartTime = rawRecord.StartTime;
                record.EndTime = rawRecord.EndTime;
                record.BusinessDate = rawRecord.BusinessDate;
                record.LocalStartTime = rawRecord.LocalStartTime;
                record.LocalEndTime = rawRecord.LocalEndTime;
                record.PrevPeriodInstID = rawRecord.PrevPeriodInstID;
            }
            else
                throw new DataStore.DataStoreFailedException(
                        DataStoreStatus.PartNotFound, "PERIOD_INSTANCE", RawFileType.PERIOD_INSTANCE);
            return record;
        }

    }
}
