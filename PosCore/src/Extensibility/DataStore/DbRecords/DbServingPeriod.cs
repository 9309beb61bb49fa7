/*
 * Holds one serving period: object number, a period key with ServingPeriodPeriod detail, a
 * tracking group, a tax mask, main and sub level indexes, one flag and a Touchscreens list that
 * starts empty. Name is present, but GetName and SupportsName are left to DbRecordBase; only the
 * object number members are overridden.
 */
using System;
using System.Collections.Generic;
using System;
using System.Collections.Generic;
using Elmetor.Data.BusinessEntities;
using System.Data.SqlClient;
using Elmetor.Platform.Cal;
using Elmetor.PosCore.Extensibility.DataStore;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbServingPeriod : DbRecordBase
    {
        public DbKey.ServingPeriodID ServingPeriodID = new DbKey.ServingPeriodID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public int ObjectNumber;
        public DbKey.PeriodID PeriodID = new DbKey.PeriodID();
        public int TableCount;
        public DbKey.TrkGrpID TrkGrpID = new DbKey.TrkGrpID();
        public String TaxMask;
        public int MainLevelIndex;
        public int SubLevelIndex;
        /// <summary>
        /// One position, read by TaxJapThrshld.
        /// </summary>
        public Bits OptionBits = new Bits(1);

        public ServingPeriodPeriod Period = new ServingPeriodPeriod();
        public DbStringEntry Name = new DbStringEntry();

        public List<DbServingPeriodTouchscreen> Touchscreens = new List<DbServingPeriodTouchscreen>();

        public Boolean TaxJapThrshld
        {
            get { return (OptionBits.CheckBit(1)); }
        }

        /// <summary>
        /// Matches SERVING_PERIOD, its touchscreen table and PERIOD. DbTimePeriod also matches
        /// PERIOD, so "period" returns true for both classes.
        /// </summary>
        public static bool ReferencesFile(String args)
        {
            if (args.ToUpper() == "SERVING_PERIOD")
                return true;
            if (args.ToUpper() == "PERIOD")
                return true;
            if (args.ToUpper() == "SERVING_PERIOD_TOUCHSCREEN")
                return true;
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
    }
}
