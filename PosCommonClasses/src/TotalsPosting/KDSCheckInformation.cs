/*
 * Pairs a dining table, a workstation and a hierarchy ID with a result code and a check GUID
 * string.
 */
namespace Elmetor.TotalsPosting
{
    public class KDSCheckInformation
    {
        public int DiningTableID { get; set; }
        public int WorkstationID { get; set; }
        public long HierStrucID { get; set; }
        public int ResultCode { get; set; }
        public string CheckGuid { get; set; }
    }
}
