/*
 * Holds six decimal amounts, each starting at zero; AmtCashTipFromAutoSvc is settable only inside
 * this assembly.
 */
namespace Elmetor.PosCore.Posting
{
    public class OverheadInfo
    {
        public decimal AmtMi = 0.0M;
        public decimal AmtDsc = 0.0M;
        public decimal AmtSvc = 0.0M;
        public decimal AmtCashTip = 0.0M;
        public decimal AmtTax = 0.0M;
        internal decimal AmtCashTipFromAutoSvc = 0.0M;
    }
}
