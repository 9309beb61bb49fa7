using System;

namespace Elmetor.TotalsPosting
{
    /// <summary>
    /// Parameter used by CTOTP to determine if there are any unbatched Group Events
    /// that are being monitored by TP (CTOTP)
    /// </summary>
    public class BatchedCheckStatus
    {
        /// <summary>
        /// Held as a string, so matching it against a System.Guid needs both in the same text
        /// format.
        /// </summary>
        public string Guid { get; set; }
        public bool Batched { get; set; }
    }
}
