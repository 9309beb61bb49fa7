/*
 * Carries one public, writable field that holds a totals info object.
 */
using Elmetor.PosCore.Checks;

namespace Elmetor.PosCore.Checks
{
    public class TransactionTotals
    {
        #region Public Members

        /// <summary>
        /// Null until a caller assigns it, since no constructor sets it.
        /// </summary>
        public ITotalsCalcInfo Info;

        #endregion Public Members
    }
}
