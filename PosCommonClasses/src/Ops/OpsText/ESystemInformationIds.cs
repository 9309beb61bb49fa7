/*
 * Fifteen ids numbered 0 to 14 by position, with Version first and CALUrl last; WorkstationID (3)
 * and Workstation (4) are separate values.
 */
namespace Elmetor.Ops.OpsText
{
    public enum ESystemInformationIds
    {
        Version,
        NTEPCC,
        Property,
        WorkstationID,
        Workstation,
        RevenueCenter,
        Employee,
        CheckAndPostingStatus,
        DatabaseSyncStatus,
        CurrentTime,
        StartTime,
        UpTime,
        IPAddress,
        ProgrammedAddressed,
        CALUrl
    }
}
