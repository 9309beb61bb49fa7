/*
 * Maps a raw PAY_RATE row into a pay rate record that links an employee and a job code and holds
 * regular and overtime amounts plus an effective date range. Create checks the source type and
 * copies each field. The amounts are decimals, so currency values keep their exact scale.
 */
using System;

namespace Elmetor.PosCore.DataStore.DbRecords
{
   public class DbPayrate : DbRecordBase
   {
      static public bool ReferencesFile(string args)
      {
         if (args.ToUpper() == "PAY_RATE") { return true; }
         return false;
      }

      // Attributes
       public DbKey.PayRateID PayRateID;		// CsnUI
       public DbKey.HierStrucID HierStrucID;		// FKey
       public DbKey.EmployeeID EmployeeID;		// FKey
       public int RateIndex;		// u_int4
       public DbKey.JobCodeID JobCodeID;		// FKey
       public decimal RegularPay;		// currency
       public decimal OvertimePay;		// currency
       /// <summary>
       /// Both dates are copied as is; nothing here checks that EffectiveFrom comes before
       /// EffectiveTo.
       /// </summary>
       public DateTime EffectiveFrom;		// date
       public DateTime EffectiveTo;		// date

        /// <summary>
        /// Any source other than a RawRecords.PAY_RATE, null included, throws PartNotFound.
        /// </summary>
        internal static DbPayrate Create(DataStoreClient ds, long payRateID, object source)
        {
            DbPayrate result = new DbPayrate();
            if (source is RawRecords.PAY_RATE)
            {
                RawRecords.PAY_RATE raw = (RawRecords.PAY_RATE)source;
                result.PayRateID = new DbKey.PayRateID(raw.PayRateID);
                result.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                result.EmployeeID = new DbKey.EmployeeID(raw.EmployeeID);
                result.RateIndex = raw.RateIndex;
                result.JobCodeID = new DbKey.JobCodeID(raw.JobCodeID);
                result.RegularPay = raw.RegularPay;
                result.OvertimePay = raw.OvertimePay;
                result.EffectiveFrom = raw.EffectiveFrom;
                result.EffectiveTo = raw.EffectiveTo;
            }
            else { throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "PAY_RATE", RawFileType.PAY_RATE); }

            return result;
        }
    }

}
