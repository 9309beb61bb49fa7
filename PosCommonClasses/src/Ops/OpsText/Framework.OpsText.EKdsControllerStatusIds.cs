namespace Elmetor.Ops.OpsText
{
    // Summary:
    //     OPSText ids for EMC KDS controller status view.
    /// <summary>
    ///     OPSText ids for EMC KDS controller status view.
    /// </summary>
    public enum EKdsControllerStatusIds
    {
        //
        // Summary:
        //     No KDS Defined
        NoKdsDefined = 0,
        //
        // Summary:
        //     Primary Service URL:
        PrimaryServiceUrl = 1,
        //
        // Summary:
        //     Primary Controller IP:
        PrimaryControllerIp = 2,
        //
        // Summary:
        //     Primary EMC Host State:
        PrimaryHostStatus = 3,
        //
        // Summary:
        //     Primary KDS Controller State:
        PrimaryControllerStatus = 4,
        //
        // Summary:
        //     Backup Service URL:
        BackupServiceUrl = 5,
        //
        // Summary:
        //     Backup Controller IP:
        BackupControllerIp = 6,
        //
        // Summary:
        //     Backup EMC Host State:
        BackupHostStatus = 7,
        //
        // Summary:
        //     Backup KDS Controller State:
        BackupControllerStatus = 8,
        //
        // Summary:
        //     Active
        Actvie = 9,
        //
        // Summary:
        //     Inactive
        Inactive = 10,
        //
        // Summary:
        //     Up 
        Up = 11,
        //
        // Summary:
        //     Down 
        Down = 12,
        //
        // Summary:
        //     Unknown
        UnknownStatus = 13,
        //
        // Summary:
        //     Provided URL do not represent the KDS controller at: 
        UnknownAddress = 14,
        //
        // Summary:
        //     Undefined
        Undefined = 15,
        //
        // Summary:
        //     (Primary)
        PrimaryKds = 16,
        //
        // Summary:
        //     (Backup)
        BackupKds = 17,
    }
}
