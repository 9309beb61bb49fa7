/*
 * Builds a reservation period from its raw record and attaches the effectivity record its
 * EffectivityID points to. This lets callers test the period's time window through
 * Effectivity.IsEffective. Create copies the keys and object number and initializes Name through
 * the client. It then looks up the effectivity by ID and copies its fields into the existing
 * Effectivity object. ReferencesFile reports both source files.
 */
using EMC.Data.Constants;
using Elmetor.PosCore.Common;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbTMSReservationPeriod : DbRecordBase
    {
        public DbKey.ReservationPeriodID ReservationPeriodID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.EffectivityID EffectivityID;
        public int ObjectNumber;
        public DbStringEntry Name;
        /// <summary>
        /// Stays as constructed when no effectivity record matches. DbEffectivity treats an
        /// EffectivityID of zero as having no restriction.
        /// </summary>
        public DbEffectivity Effectivity = new DbEffectivity();

        public static void ReloadFile(DataStoreClient ds)
        {
            // Reloads only the reservation period file, not the effectivity file this class also
            // reads.
            ds.ReloadFile(RawFile.GMS_RESERVATION_PERIOD);
        }

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == RawFile.GMS_RESERVATION_PERIOD)
            {
                return true;
            }
            else if (args.ToUpper() == RawFile.EFFECTIVITY)
            {
                return true;
            }

            return false;
        }

        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        public override DbStringEntry GetName()
        {
            return Name;
        }

        public override bool SupportsName()
        {
            return true;
        }

        /// <summary>
        /// source must be a raw GMS_RESERVATION_PERIOD record, or PartNotFound is thrown. A missing
        /// effectivity is not an error.
        /// </summary>
        internal static DbTMSReservationPeriod Create(DataStoreClient ds, long reservationPeriodID, object source)
        {
            DbTMSReservationPeriod dbTMSReservationPeriod = new DbTMSReservationPeriod();
            if (source is RawRecords.GMS_RESERVATION_PERIOD)
            {
                RawRecords.GMS_RESERVATION_PERIOD reservationPeriod = (RawRecords.GMS_RESERVATION_PERIOD)source;
                dbTMSReservationPeriod.ReservationPeriodID = new DbKey.ReservationPeriodID(reservationPeriod.ReservationPeriodID);
                dbTMSReservationPeriod.HierStrucID = new DbKey.HierStrucID(reservationPeriod.HierStrucID);
                dbTMSReservationPeriod.EffectivityID = new DbKey.EffectivityID(reservationPeriod.EffectivityID);
                dbTMSReservationPeriod.ObjectNumber = reservationPeriod.ObjectNumber;
                dbTMSReservationPeriod.Name.Initialize(ds, reservationPeriod.NameID);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, RawFile.GMS_RESERVATION_PERIOD, RawFileType.GMS_RESERVATION_PERIOD);
            }

            // The effectivity fields are copied one by one here instead of through
            // DbEffectivity.Create. A field added to DbEffectivity must also be copied in this
            // block.
            RawRecords.EFFECTIVITY effectivity = ds.Find_EFFECTIVITY_By_EffectivityID((long)dbTMSReservationPeriod.EffectivityID);
            if (effectivity != null)
            {
                dbTMSReservationPeriod.Effectivity.EffectivityID = new DbKey.EffectivityID(effectivity.EffectivityID);
                dbTMSReservationPeriod.Effectivity.HierStrucID = new DbKey.HierStrucID(effectivity.HierStrucID);
                dbTMSReservationPeriod.Effectivity.StartDateTime = effectivity.StartDateTime;
                dbTMSReservationPeriod.Effectivity.EndDateTime = effectivity.EndDateTime;
                dbTMSReservationPeriod.Effectivity.ActiveStartTime = effectivity.ActiveStartTime;
                dbTMSReservationPeriod.Effectivity.ActiveEndTime = effectivity.ActiveEndTime;
                dbTMSReservationPeriod.Effectivity.RecurrenceDayOfWeek = effectivity.RecurrenceDayOfWeek;
            }

            return dbTMSReservationPeriod;
        }
    }
}
