/*
 * Builds an acceptance limit record from a GMS_ACCEPTANCE_LIMIT row. When found, it also loads the
 * GMS_RESERVATION_PERIOD row the limit refers to, together with that period's effectivity record.
 * The time window, repeat cycle and maximum are copied as stored, without range checks. A missing
 * reservation period or effectivity leaves the embedded objects at their defaults instead of
 * failing. ReloadFile reloads only the limit table, while ReferencesFile also matches the
 * reservation period table.
 */
using Elmetor.PosCore;
using Elmetor.PosCore.DataStore;
using System;

namespace Elmetor.PosCore.DataStore.DbRecords {
    //**********************************************************************
    public class DbTMSAcceptanceLimit : DbRecordBase {
        public DbKey.AcceptanceLimitID AcceptanceLimitID;
        public DbKey.ReservationPeriodID ReservationPeriodID;
        public DbKey.HierStrucID HierStrucID;
        public short TimeBegin;
        public short TimeEnd;
        public short RepeatCycle;
        public short MaxAcceptance;

        /// <summary>
        /// Created up front, so callers get a non-null object even when Create finds no reservation
        /// period.
        /// </summary>
        public DbTMSReservationPeriod ReservationPeriod = new DbTMSReservationPeriod();

        //------------------------------------------------------
        public static void ReloadFile(DataStoreClient ds) {
            ds.ReloadFile("GMS_ACCEPTANCE_LIMIT");
        }

        //------------------------------------------------------
        public static bool ReferencesFile(string args) {
            // Upper-casing makes the match case-insensitive; a null argument throws from ToUpper.
            if (args.ToUpper() == "GMS_ACCEPTANCE_LIMIT") return true;
            if (args.ToUpper() == "GMS_RESERVATION_PERIOD") return true;

            return false;
        }

        //------------------------------------------------------
        internal static DbTMSAcceptanceLimit Create(DataStoreClient ds, long acceptanceLimitID, object source) {

            DbTMSAcceptanceLimit record = new DbTMSAcceptanceLimit();

            if (source is RawRecords.GMS_ACCEPTANCE_LIMIT row) {
                record.AcceptanceLimitID  = new DbKey.AcceptanceLimitID(row.AcceptanceLimitID);
                record.ReservationPeriodID = new DbKey.ReservationPeriodID(row.ReservationPeriodID);
                record.HierStrucID = new DbKey.HierStrucID(row.HierStrucID);
                record.TimeBegin = row.TimeBegin;
                record.TimeEnd = row.TimeEnd;
                record.RepeatCycle = row.RepeatCycle;
                record.MaxAcceptance = row.MaxAcceptance;
            } else {
                // A null or wrong-typed source stops here, before any reservation period lookup.
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "GMS_ACCEPTANCE_LIMIT", RawFileType.GMS_ACCEPTANCE_LIMIT);
            }

            // Looked up with the key copied from the source row above, so that assignment must
            // come first.
            var rPeriod = ds.Find_GMS_RESERVATION_PERIOD_By_ReservationPeriodID(record.ReservationPeriodID);
            if (rPeriod != null) {
                record.ReservationPeriod.ReservationPeriodID = new DbKey.ReservationPeriodID(rPeriod.ReservationPeriodID);
                record.ReservationPeriod.HierStrucID = new DbKey.HierStrucID(rPeriod.HierStrucID);
                record.ReservationPeriod.EffectivityID = new DbKey.EffectivityID(rPeriod.EffectivityID);
                record.ReservationPeriod.ObjectNumber = rPeriod.ObjectNumber;
                record.ReservationPeriod.Name.Initialize(ds, rPeriod.NameID);
                var rEffectivity = ds.Find_EFFECTIVITY_By_EffectivityID(rPeriod.EffectivityID);
                // Built through DbEffectivity.Create from the found row; when no effectivity row
                // exists, the field keeps its default.
                if (rEffectivity != null) record.ReservationPeriod.Effectivity = DbEffectivity.Create(ds, rEffectivity.EffectivityID, rEffectivity);
            }

            return record;
        }

    }
}
