/*
 * Describes one section layout assignment: record and layout each identified by ID and GUID
 * string, table, section, employee, workstation, and audit and notification flags.
 */
namespace Elmetor.TotalsPosting
{
    public class SectionLayoutAssignmentData
    {
        public long ID { get; set; }
        public string RecordGuid { get; set; }
        public long HierStrucID { get; set; }
        public long LayoutID { get; set; }
        public string LayoutRecordGuid { get; set; }
        public int DiningTableID { get; set; }
        public long SectionID { get; set; }
        public long EmployeeID { get; set; }
        public int WorkstationID { get; set; }
        public bool CreateAuditTrailEntry { get; set; }
        public bool DontNotify { get; set; }
    }
}
