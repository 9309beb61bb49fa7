using System.Collections.Generic;
using Elmetor.TotalsPosting;

namespace Elmetor.PosCore.Posting
{
    /// <summary>
    /// This class is used to collect the checktotals retrieved from the modules
    /// and also the total number of checks and the number of checks on last page
    /// The information in this class is used in the callback
    /// </summary>
    public class CheckTotalListContext
    {
        public List<CGwCheckTotal> vCheckTotals;
        public int TotalCheckCount;            
        public int LastPageChecksCount;
 
        /// <summary>
        /// Starts with an empty list and zero counts so the callback can add totals and counts
        /// without null checks.
        /// </summary>
        public CheckTotalListContext()
        {
            vCheckTotals = new List<CGwCheckTotal>();
            TotalCheckCount = 0;
            LastPageChecksCount = 0;
        }
    }
}
