/*
 * Describes the settings a totals calculation reads: service charge, revenue center, currency and
 * tax parameters, plus tax-rate lookups and flags keyed by tax rate number.
 */
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.Checks
{
    public interface ITotalsCalcInfo
    {
        DbServiceCharge AutoSvcDef { get; }
        DbRevenueCenterParameter RvcDef { get; }
        DbCurrencyParameters Currency { get; }
        DbTaxParameters TaxParm { get; }
        TaxRateDef GetTaxRate(int taxRate);
        bool JapanTruncateFlag { get; }
        bool CalculateAutoServiceCharge { get; }
        bool OrderTypeTaxEnabled(int taxRateNumber);
        bool TaxExempt(int taxRateNumber);
    }
}
