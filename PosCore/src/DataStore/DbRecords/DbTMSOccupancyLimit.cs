/*
 * Builds an occupancy limit record from a GMS_OCCUPANCY_LIMIT row, with the begin and end times
 * and the maximum copied unchanged. When the referenced GMS_RESERVATION_PERIOD row exists, its
 * keys, object number and name are copied into the embedded period, and its effectivity is built
 * too. A missing period or effectivity is tolerated and leaves defaults in place. ReferencesFile
 * matches the limit table and the reservation period table, while ReloadFile reloads only the
 * first.
 */
using Elmetor.PosCore;
using Elmetor.PosCore.DataStore;
using System;

namespace Elmetor.PosCore.DataStore.DbRecords {
    //**********************************************************************
    public class DbTMSOccupancyLimit : DbRecordBase {
        public DbKey.OccupancyLimitID OccupancyLimitID;
        public DbKey.ReservationPeriodID ReservationPeriodID;
        public DbKey.HierStrucID HierStrucID;
        public short TimeBegin;
        public short TimeEnd;
        public short MaxOccupancy;

        /// <summary>
        /// Never null: if no reservation period is found, this empty instance is what callers see.
        /// </summary>
        public DbTMSReservationPeriod ReservationPeriod = new DbTMSReservationPeriod();

        //------------------------------------------------------
        public static void ReloadFile(DataStoreClient ds) {
            ds.ReloadFile("GMS_OCCUPANCY_LIMIT");
        }

        //------------------------------------------------------
        public static bool ReferencesFile(string args) {
            // Case-insensitive because of ToUpper, for example "gms_occupancy_limit" returns true;
            // null input throws.
            if (args.ToUpper() == "GMS_OCCUPANCY_LIMIT") return true;
            if (args.ToUpper() == "GMS_RESERVATION_PERIOD") return true;

            return false;
        }

        //------------------------------------------------------
        internal static DbTMSOccupancyLimit Create(DataStoreClient ds, long occupancyLimitID, object source) {

            DbTMSOccupancyLimit record = new DbTMSOccupancyLimit();

            if (source is RawRecords.GMS_OCCUPANCY_LIMIT row) {
                record.OccupancyLimitID = new DbKey.OccupancyLimitID(row.OccupancyLimitID);
                record.ReservationPeriodID = new DbKey.ReservationPeriodID(row.ReservationPeriodID);
                record.HierStrucID = new DbKey.HierStrucID(row.HierStrucID);
                record.TimeBegin = row.TimeBegin;
                record.TimeEnd = row.TimeEnd;
                record.MaxOccupancy = row.MaxOccupancy;
            } else {
                // Thrown for a null or mismatched source, so the reservation period lookup below
                // always has a copied key.
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "GMS_OCCUPANCY_LIMIT", RawFileType.GMS_OCCUPANCY_LIMIT);
            }

            // Uses ReservationPeriodID from the limit row, not any argument of this method.
            var rPeriod = ds.Find_GMS_RESERVATION_PERIOD_By_ReservationPeriodID(record.ReservationPeriodID);
            if (rPeriod != null) {
                record.ReservationPeriod.ReservationPeriodID = new DbKey.ReservationPeriodID(rPeriod.ReservationPeriodID);
                record.ReservationPeriod.HierStrucID = new DbKey.HierStrucID(rPeriod.HierStrucID);
                record.ReservationPeriod.EffectivityID = new DbKey.EffectivityID(rPeriod.EffectivityID);
                record.ReservationPeriod.ObjectNumber = rPeriod.ObjectNumber;
                record.ReservationPeriod.Name.Initialize(ds, rPeriod.NameID);
                var rEffectivity = ds.Find_EFFECTIVITY_By_EffectivityID(rPeriod.EffectivityID);
                // Effectivity is only filled when its row exists; otherwise the embedded period
                // keeps its default Effectivity.
                if (rEffectivity != null) record.ReservationPeriod.Effectivity = DbEffectivity.Create(ds, rEffectivity.EffectivityID, rEffectivity);
            }

            return record;
        }
    }
}
