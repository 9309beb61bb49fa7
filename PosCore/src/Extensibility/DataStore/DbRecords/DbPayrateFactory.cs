/*
 * Converts one raw PAY_RATE record into a DbPayrate. It uses source directly when it is that
 * record type and otherwise looks the record up by the 64-bit payRateID, which throws PartNotFound
 * on a miss.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbPayrateFactory {
        internal static DbPayrate Create(DataStoreClient ds, long payRateID, object source)
        {
            var retval = new DbPayrate();

            RawRecords.PAY_RATE r = null;
            if (source is RawRecords.PAY_RATE)
            {
                r = ((RawRecords.PAY_RATE)source);
            }
            else if ((r = ds.Find_PAY_RATE_By_PayRateID(payRateID)) == null)
            {
                // received request to create with key we can't find...
                string message = "'Find_PAY_RATE_By_PayRateID( payRateID )' called with " + payRateID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.PAY_RATE);
            }

            // Translate raw record into DB object.
            retval.PayRateID = new DbKey.PayRateID(r.PayRateID);
            retval.HierStrucID = new DbKey.HierStrucID(r.HierStrucID);
            retval.EmployeeID = new DbKey.EmployeeID(r.EmployeeID);
            // RateIndex, the pay amounts and the effective range are copied unchanged; nothing
            // here checks that EffectiveFrom comes before EffectiveTo or that the rate matches the
            // JobCodeID given.
            retval.RateIndex = r.RateIndex;
            retval.JobCodeID = new DbKey.JobCodeID(r.JobCodeID);
            retval.RegularPay = r.RegularPay;
            retval.OvertimePay = r.OvertimePay;
            retval.EffectiveFrom = r.EffectiveFrom;
            retval.EffectiveTo = r.EffectiveTo;

            return retval;
        }
    }
}
