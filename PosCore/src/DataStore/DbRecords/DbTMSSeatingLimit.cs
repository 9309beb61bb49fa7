/*
 * Builds a seating limit record from a GMS_SEATING_LIMIT row, copying the time window, capacity
 * and quantity exactly as stored. When the GMS_RESERVATION_PERIOD row named by the limit exists,
 * its keys, object number and name fill the embedded period, and its effectivity record is built
 * through DbEffectivity.Create. Missing rows at either step leave defaults rather than raising an
 * error. ReloadFile reloads only the seating limit table, while ReferencesFile accepts that table
 * and the reservation period table.
 */
using Elmetor.PosCore;
using Elmetor.PosCore.DataStore;
using System;

namespace Elmetor.PosCore.DataStore.DbRecords {
    //**********************************************************************
    public class DbTMSSeatingLimit : DbRecordBase {
        public DbKey.SeatingLimitID SeatingLimitID;
        public DbKey.ReservationPeriodID ReservationPeriodID;
        public DbKey.HierStrucID HierStrucID;
        public short TimeBegin;
        public short TimeEnd;
        public short Capacity;
        public short Quantity;

        /// <summary>
        /// Starts as an empty instance, so it is never null even when the period row is missing.
        /// </summary>
        public DbTMSReservationPeriod ReservationPeriod = new DbTMSReservationPeriod();

        //------------------------------------------------------
        public static void ReloadFile(DataStoreClient ds) {
            ds.ReloadFile("GMS_SEATING_LIMIT");
        }

        //------------------------------------------------------
        public static bool ReferencesFile(string args) {
            // Matches either table name in any letter case; passing null throws from ToUpper.
            if (args.ToUpper() == "GMS_SEATING_LIMIT") return true;
            if (args.ToUpper() == "GMS_RESERVATION_PERIOD") return true;

            return false;
        }

        //------------------------------------------------------
        internal static DbTMSSeatingLimit Create(DataStoreClient ds, long seatingLimitID, object source) {

            DbTMSSeatingLimit record = new DbTMSSeatingLimit();

            if (source is RawRecords.GMS_SEATING_LIMIT row) {
                record.SeatingLimitID = new DbKey.SeatingLimitID(row.SeatingLimitID);
                record.ReservationPeriodID = new DbKey.ReservationPeriodID(row.ReservationPeriodID);
                record.HierStrucID = new DbKey.HierStrucID(row.HierStrucID);
                record.TimeBegin = row.TimeBegin;
                record.TimeEnd = row.TimeEnd;
                record.Capacity = row.Capacity;
                record.Quantity = row.Quantity;
            } else {
                // Only a GMS_SEATING_LIMIT row is accepted; null or another type ends here with
                // PartNotFound.
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "GMS_SEATING_LIMIT", RawFileType.GMS_SEATING_LIMIT);
            }

            // Depends on ReservationPeriodID having been copied from the source row above.
            var rPeriod = ds.Find_GMS_RESERVATION_PERIOD_By_ReservationPeriodID(record.ReservationPeriodID);
            if (rPeriod != null) {
                record.ReservationPeriod.ReservationPeriodID = new DbKey.ReservationPeriodID(rPeriod.ReservationPeriodID);
                record.ReservationPeriod.HierStrucID = new DbKey.HierStrucID(rPeriod.HierStrucID);
                record.ReservationPeriod.EffectivityID = new DbKey.EffectivityID(rPeriod.EffectivityID);
                record.ReservationPeriod.ObjectNumber = rPeriod.ObjectNumber;
                record.ReservationPeriod.Name.Initialize(ds, rPeriod.NameID);
                var rEffectivity = ds.Find_EFFECTIVITY_By_EffectivityID(rPeriod.EffectivityID);
                // Created from the found effectivity row; if that row is absent, the embedded
                // period's Effectivity is left as it was.
                if (rEffectivity != null) record.ReservationPeriod.Effectivity = DbEffectivity.Create(ds, rEffectivity.EffectivityID, rEffectivity);
            }

            return record;
        }
    }
}
