/*
 * Holds the criteria for a check-totals query as plain settable properties, with no logic of their
 * own. The nullable members can be left unset. MaximumChecks and CheckCloseOrderByDesc always
 * carry a value: 0 and false unless assigned.
 */
using System;
using System.Collections.Generic;

namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// Filter for reading check totals; a null value leaves that criterion out.
    /// </summary>
    public class CheckFilterParameters
    {
        public long? RevenueCenterId { get; set; }
        public long? DiningTableId { get; set; }
        /// <summary>
        /// Not nullable, so a filter that never sets it holds 0 here rather than leaving the
        /// criterion out.
        /// </summary>
        public int MaximumChecks { get; set; }
        public string CheckGuid { get; set; }
        public long? CheckNumber { get; set; }
        public List<long> CheckOwnerIds { get; set; }
        public List<long> CheckWorkstationIds { get; set; }
        public decimal? TotalMaximum { get; set; }
        public decimal? TotalMinimum { get; set; }
        public DateTime? EarliestCheckClose { get; set; }
        public DateTime? DefaultEarliestCheckClose { get; set; }
        public DateTime? LatestCheckClose { get; set; }
        public DateTime? DefaultLatestCheckClose { get; set; }
        public bool CheckCloseOrderByDesc { get; set; }
    }
}
