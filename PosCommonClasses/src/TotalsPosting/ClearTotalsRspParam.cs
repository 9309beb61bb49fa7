/*
 * A clear-totals response that repeats the request ID and type and reports the last run time, an
 * unbatched flag, log and status text, the record count and the hierarchy name.
 */
using System;

namespace Elmetor.TotalsPosting
{
    public class ClearTotalsRspParam
    {
        public int RequestID { get; set; }

        public ClearTotalsRequestType RequestType { get; set; }
        public DateTime LastRunDateTime { get; set; }
        public bool HasUnBatchedCC { get; set; }
        public string Log { get; set; }
        public string Status { get; set; }
        public long RecordsAffected { get; set; }
        public string CurrentHierarchyName { get; set; }
    }
}
