/*
 * Assembles a serving period record from three sources: a SERVING_PERIOD row, the PERIOD row it
 * points to, and every SERVING_PERIOD_TOUCHSCREEN row for the same serving period ID. Name and
 * period data come from the PERIOD row and stay at their defaults when that row is missing. The
 * tax mask string becomes a TaxRates object only on first use and is then cached. A null mask
 * means every rate is set. ReferencesFile lists the three tables Create reads.
 */
using Elmetor.PosCore;
using Elmetor.PosCore.DataStore;
using System;
using Bep.Core.Services.Tax;
using System.Collections.Generic;

namespace Elmetor.PosCore.DataStore.DbRecords {
    //**********************************************************************
    public class DbServingPeriod : DbRecordBase {
        public DbKey.ServingPeriodID ServingPeriodID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbKey.PeriodID PeriodID;
        public DbKey.TrkGrpID TrkGrpID;
        public int TableCount;
        /// <summary>
        /// Default one-slot set; Create replaces it with the row's stored bits, which TaxJapThrshld
        /// reads.
        /// </summary>
        public Bits OptionBits = new Bits(1);
        public string TaxMask;
        public int MainLevelIndex;
        public int SubLevelIndex;
        public ServingPeriodPeriod Period = new ServingPeriodPeriod();
        public DbStringEntry Name;
        public List<DbServingPeriodTouchscreen> Touchscreens = new List<DbServingPeriodTouchscreen>();

        /// <summary>
        /// Set once TaxRatesMask has built mTaxRates; after that TaxMask is not read again, so
        /// changing TaxMask later leaves the cached rates as they were.
        /// </summary>
        private bool mTaxRatesInitialized;
        private TaxRates mTaxRates;
        internal TaxRates TaxRatesMask {
            get {
                if (mTaxRatesInitialized == false) {
                    mTaxRatesInitialized = true;

                    // A null mask means no restriction, so every rate is set; any non-null string
                    // is handed to the TaxRates constructor instead.
                    if (TaxMask == null) {
                        mTaxRates = new TaxRates();
                        mTaxRates.SetAll();
                    } else {
                        mTaxRates = new TaxRates(TaxMask);
                    }
                }
                return mTaxRates;
            }
        }

        /// <summary>
        /// Bit 1 of OptionBits is the only bit any property in this class reads.
        /// </summary>
        public bool TaxJapThrshld {
            get {
                return (OptionBits.CheckBit(1));
            }
        }
        //------------------------------------------------------
        public static bool ReferencesFile(string args) {
            if (args.ToUpper() == "SERVING_PERIOD") return true;
            if (args.ToUpper() == "PERIOD") return true;
            if (args.ToUpper() == "SERVING_PERIOD_TOUCHSCREEN") return true;

            return false;
        }

        //------------------------------------------------------
        public override int GetObjectNumber() { return ObjectNumber; }

        public override bool SupportsObjectNumber() { return true; }

        //------------------------------------------------------
        internal static DbServingPeriod Create(DataStoreClient ds, int servingPeriodID, object source) {

            // Here row is the record being built and rec is the raw source row.
            DbServingPeriod row = new DbServingPeriod();

            if (source is RawRecords.SERVING_PERIOD rec) {
                row.ServingPeriodID = new DbKey.ServingPeriodID(rec.ServingPeriodID);
                row.HierStrucID = new DbKey.HierStrucID(rec.HierStrucID);
                row.ObjectNumber = rec.ObjectNumber;
                row.PeriodID = new DbKey.PeriodID(rec.PeriodID);
                row.TrkGrpID = new DbKey.TrkGrpID(rec.TrkGrpID);
                row.TableCount = rec.TableCount;
                row.OptionBits = new Bits(rec.OptionBits);
                row.TaxMask = rec.TaxMask;
                row.MainLevelIndex = rec.MainLevelIndex;
                row.SubLevelIndex = rec.SubLevelIndex;
            } else {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "SERVING_PERIOD", RawFileType.SERVING_PERIOD);
            }

            RawRecords.PERIOD periodRow;
            // Uses the key just wrapped from the source row, so this lookup depends on the
            // assignment above.
            periodRow = ds.Find_PERIOD_By_PeriodID(row.PeriodID);

            // With no PERIOD row the record keeps a default Name and the empty ServingPeriodPeriod
            // from its field initializer, and no exception is raised.
            if (periodRow != null) {
                row.Name.Initialize(ds, periodRow.NameID);
                // SetPeriod receives the partly built record; at this point its Touchscreens list
                // is still the initial empty one.
                row.Period.SetPeriod(ds, row, periodRow);
            }

            List<RawRecords.SERVING_PERIOD_TOUCHSCREEN> touchscreenRows;

            // Touchscreens are found by the servingPeriodID argument rather than by the row's own
            // key, so the two must match.
            touchscreenRows = ds.Find_SERVING_PERIOD_TOUCHSCREEN_List_By_ServingPeriodID(servingPeriodID);
            row.Touchscreens = new List<DbServingPeriodTouchscreen>();
            foreach (RawRecords.SERVING_PERIOD_TOUCHSCREEN touchscreenRow in touchscreenRows) {
                DbServingPeriodTouchscreen touchscreen = new DbServingPeriodTouchscreen();
                row.Touchscreens.Add(touchscreen);
                touchscreen.SrvPerTouchscrnID = new DbKey.SrvPerTouchscrnID(touchscreenRow.SrvPerTouchscrnID);
                touchscreen.HierStrucID = new DbKey.HierStrucID(touchscreenRow.HierStrucID);
                touchscreen.ServingPeriodID = new DbKey.ServingPeriodID(touchscreenRow.ServingPeriodID);
                touchscreen.DeviceType = touchscreenRow.DeviceType;
                touchscreen.TouchscreenObjNum = touchscreenRow.TouchscreenObjNum;
                touchscreen.OrderingTsObjNum = touchscreenRow.OrderingTsObjNum;
            }

            return row;
        }
    }
}
