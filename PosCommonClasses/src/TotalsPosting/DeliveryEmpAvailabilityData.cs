/*
 * Carries employee availability data: a list of employee IDs, the acting employee and workstation,
 * make-unavailable and self-availability flags, and a return code.
 */
using System.Collections.Generic;
using Elmetor.PosCore.Extensibility;

namespace Elmetor.TotalsPosting
{
    public class DeliveryEmpAvailabilityData
    {
        public List<long> EmployeeIds { get; set; }
        public int ReturnCode { get; set; }  // SQL DB return code
        public long EmployeeDbId { get; set; }
        public int WorkstationDbId { get; set; }
        public bool MakeUnavailable { get; set; }
        public bool IsSelfAvailability { get; set; }
    }
}
