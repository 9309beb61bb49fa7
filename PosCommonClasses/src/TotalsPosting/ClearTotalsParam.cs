/*
 * Records a completed clear-totals run: its service, its hierarchy and its completion date.
 */
using System;

namespace Elmetor.TotalsPosting
{
    public class ClearTotalsParam
    {
        public long ServiceID { get; set; }
        public long HierStrucID { get; set; }
        public DateTime ClearTotalsCompleteDate { get; set; }
    }
}
