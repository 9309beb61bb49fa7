/*
 * Holds one pay rate row for an employee and a job code, with regular and overtime amounts as
 * decimals and an effective date range. It reports only its own table and no object number or
 * name.
 */
using System;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    #region DbPayrate

    public class DbPayrate : DbRecordBase
    {
        public int RateIndex;
        public decimal RegularPay;
        public decimal OvertimePay;
        /// <summary>
        /// Both range bounds are DateTime values and default to DateTime.MinValue if left unset.
        /// </summary>
        public DateTime EffectiveFrom;
        public DateTime EffectiveTo;

        #region Composed Database Record Fields

        public DbKey.PayRateID PayRateID = new DbKey.PayRateID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.EmployeeID EmployeeID = new DbKey.EmployeeID();
        public DbKey.JobCodeID JobCodeID = new DbKey.JobCodeID();

        #endregion Composed Database Record Fields

        /// <summary>
        /// Example: "pay_rate" upper-cases to "PAY_RATE" and returns true.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "PAY_RATE") return true;
            return false;
        }
    }

    #endregion DbPayrate
}
