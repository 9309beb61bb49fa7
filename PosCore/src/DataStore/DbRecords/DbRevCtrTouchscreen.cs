/*
 * Holds one row that links a workstation and revenue center to a touchscreen and index, built from
 * a raw WORKSTATION_REV_CTR_TOUCHSCRN record. The class offers two ways to fill it. Read
 * overwrites an existing instance from a typed raw record. Create builds a new instance from an
 * untyped source and throws PartNotFound when the source is not that raw type. Both paths copy the
 * same six values, so their mappings must stay in step.
 */
using System;

using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbRevCtrTouchscreen : DbRecordBase
    {
        //──────────────────────────────────────────────────────
        // Primary Key
        //──────────────────────────────────────────────────────
        public DbKey.WkstaRvcTouchscrnID WkstaRvcTouchscrnID;

        //──────────────────────────────────────────────────────
        // Foreign Keys
        //──────────────────────────────────────────────────────
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// WorkstationID and the RevCtrID below together identify the workstation and revenue
        /// center this touchscreen entry belongs to.
        /// </summary>
        public DbKey.WorkstationID WorkstationID;

        //──────────────────────────────────────────────────────
        // Fields
        //──────────────────────────────────────────────────────
        public short WkstaRvcTscrnIndex;
        public DbKey.RevCtrID RevCtrID;
        public int TouchscreenObjNum;

        //──────────────────────────────────────────────────────
        // Record Operations
        //──────────────────────────────────────────────────────
        internal void Read(DataStore.DataStoreClient ds, WORKSTATION_REV_CTR_TOUCHSCRN rawRecord)
        {
            // Read overwrites every field of this instance in place, using the same mapping as
            // Create, so a change to one must be mirrored in the other. It does no null or type
            // check, so a null rawRecord throws NullReferenceException on this first access.
            WkstaRvcTouchscrnID = new DbKey.WkstaRvcTouchscrnID(rawRecord.WkstaRvcTouchscrnID);
            HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
            WorkstationID = new DbKey.WorkstationID(rawRecord.WorkstationID);
            WkstaRvcTscrnIndex = rawRecord.WkstaRvcTscrnIndex;
            RevCtrID = new DbKey.RevCtrID(rawRecord.RevCtrID);
            TouchscreenObjNum = rawRecord.TouchscreenObjNum;
        }

        //──────────────────────────────────────────────────────
        // Operations
        //──────────────────────────────────────────────────────
        public static bool ReferencesFile(string args)
        {
            // Matching is case-insensitive through ToUpper, so "workstation_rev_ctr_touchscrn"
            // returns true. A null args throws.
            if (args.ToUpper() == "WORKSTATION_REV_CTR_TOUCHSCRN")
                return true;
            else
                return false;
        }

        //──────────────────────────────────────────────────────
        // Conversion Operations
        //──────────────────────────────────────────────────────
        internal static DbRevCtrTouchscreen Create(DataStoreClient ds, int wkstaRvcTouchscrnID, object source)
        {
            DbRevCtrTouchscreen record = new DbRevCtrTouchscreen();
            // Unlike Read, this path type-tests an untyped source. Null or a wrong type leads to
            // the PartNotFound exception rather than a NullReferenceException.
            if (source is RawRecords.WORKSTATION_REV_CTR_TOUCHSCRN) {
                RawRecords.WORKSTATION_REV_CTR_TOUCHSCRN rawRecord = (RawRecords.WORKSTATION_REV_CTR_TOUCHSCRN)source;
                // These six assignments repeat Read's body onto a new record. Keeping them
                // identical keeps both paths consistent.
                record.WkstaRvcTouchscrnID = new DbKey.WkstaRvcTouchscrnID(rawRecord.WkstaRvcTouchscrnID);
                record.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                record.WorkstationID = new DbKey.WorkstationID(rawRecord.WorkstationID);
                record.WkstaRvcTscrnIndex = rawRecord.WkstaRvcTscrnIndex;
                record.RevCtrID = new DbKey.RevCtrID(rawRecord.RevCtrID);
                record.TouchscreenObjNum = rawRecord.TouchscreenObjNum;
            }
            else
                throw new DataStore.DataStoreFailedException(
                        DataStoreStatus.PartNotFound, "WORKSTATION_REV_CTR_TOUCHSCRN", RawFileType.WORKSTATION_REV_CTR_TOUCHSCRN);
            return record;
        }

    }
}
