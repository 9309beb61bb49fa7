/*
 * A clear-totals request, giving its ID and type, the target hierarchy and the request time.
 */
using System;

namespace Elmetor.TotalsPosting
{
    public class ClearTotalsReqParam
    {
        public int RequestID { get; set; }
        public ClearTotalsRequestType RequestType { get; set; }
        public long HierStrucID { get; set; }
        public DateTime RequestDateTime { get; set; }
    }
}
