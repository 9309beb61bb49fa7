/*
 * Builds a target turn time record from a GMS_TARGET_TURN_TIME row, copying the time window, cover
 * count and minutes unchanged and without range checks. If the referenced GMS_RESERVATION_PERIOD
 * row is found, it fills the embedded period's keys, object number and name, then builds that
 * period's effectivity when its row exists. Neither lookup raises an error when its row is
 * missing. ReferencesFile matches the turn time table and the reservation period table, while
 * ReloadFile reloads only the first.
 */
using Elmetor.PosCore;
using Elmetor.PosCore.DataStore;
using System;

namespace Elmetor.PosCore.DataStore.DbRecords {
    //**********************************************************************
    public class DbTMSTargetTurnTime : DbRecordBase {
        public DbKey.TargetTurnTimeID TargetTurnTimeID;
        public DbKey.ReservationPeriodID ReservationPeriodID;
        public DbKey.HierStrucID HierStrucID;
        public short TimeBegin;
        public short TimeEnd;
        public short CoverCnt;
        public short Minutes;

        /// <summary>
        /// Pre-created empty, so callers can read it without a null check when no period row is
        /// found.
        /// </summary>
        public DbTMSReservationPeriod ReservationPeriod = new DbTMSReservationPeriod();

        //------------------------------------------------------
        public static void ReloadFile(DataStoreClient ds) {
            ds.ReloadFile("GMS_TARGET_TURN_TIME");
        }

        //------------------------------------------------------
        public static bool ReferencesFile(string args) {
            // ToUpper makes both comparisons case-insensitive; a null argument throws
            // NullReferenceException.
            if (args.ToUpper() == "GMS_TARGET_TURN_TIME") return true;
            if (args.ToUpper() == "GMS_RESERVATION_PERIOD") return true;

            return false;
        }

        //------------------------------------------------------
        internal static DbTMSTargetTurnTime Create(DataStoreClient ds, long targetTurnTimeID, object source) {
            DbTMSTargetTurnTime record = new DbTMSTargetTurnTime();

            if (source is RawRecords.GMS_TARGET_TURN_TIME row) {
                record.TargetTurnTimeID = new DbKey.TargetTurnTimeID(row.TargetTurnTimeID);
                record.ReservationPeriodID = new DbKey.ReservationPeriodID(row.ReservationPeriodID);
                record.HierStrucID = new DbKey.HierStrucID(row.HierStrucID);
                record.TimeBegin = row.TimeBegin;
                record.TimeEnd = row.TimeEnd;
                record.CoverCnt = row.CoverCnt;
                record.Minutes = row.Minutes;
            } else {
                // Any source that is not a GMS_TARGET_TURN_TIME row, including null, ends here
                // with PartNotFound.
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "GMS_TARGET_TURN_TIME", RawFileType.GMS_TARGET_TURN_TIME);
            }

            // The key comes from the assignment above, so the period lookup must follow it.
            var rPeriod = ds.Find_GMS_RESERVATION_PERIOD_By_ReservationPeriodID(record.ReservationPeriodID);
            if (rPeriod != null) {
                record.ReservationPeriod.ReservationPeriodID = new DbKey.ReservationPeriodID(rPeriod.ReservationPeriodID);
                record.ReservationPeriod.HierStrucID = new DbKey.HierStrucID(rPeriod.HierStrucID);
                record.ReservationPeriod.EffectivityID = new DbKey.EffectivityID(rPeriod.EffectivityID);
                record.ReservationPeriod.ObjectNumber = rPeriod.ObjectNumber;
                record.ReservationPeriod.Name.Initialize(ds, rPeriod.NameID);
                var rEffectivity = ds.Find_EFFECTIVITY_By_EffectivityID(rPeriod.EffectivityID);
                // Only filled when the effectivity row exists; otherwise Effectivity keeps its
                // default value.
                if (rEffectivity != null) record.ReservationPeriod.Effectivity = DbEffectivity.Create(ds, rEffectivity.EffectivityID, rEffectivity);
            }

            return record;
        }
    }
}
