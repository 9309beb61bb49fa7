namespace Elmetor.Ops.OpsText
{
    /// <summary>
    /// Values are fixed text lookup keys for the printer discovery screen. Add new entries after
    /// SearchingForPrinters (12) so existing keys keep their strings.
    /// </summary>
    public enum EIPPrinterDiscoveryIds
    {
        //
        // Summary:
        //     Printer Discovery
        Title = 0,
        //
        // Summary:
        //     Name
        Name = 1,
        //
        // Summary:
        //     Model
        Model = 2,
        //
        // Summary:
        //     IP Address
        IPAddress = 3,
        //
        // Summary:
        //     DHCP
        DHCP = 4,
        //
        // Summary:
        //     MAC Address
        MACAddress = 5,
        //
        // Summary:
        //     Printer Serial
        SerialNumber = 6,
        //
        // Summary:
        //     BIOS
        BIOS = 7,
        //
        // Summary:
        //     Interface
        Interface = 8,
        //
        // Summary:
        //     Link (Local Settings)
        DipSwitch = 9,
        //
        // Summary:
        //     Status
        Status = 10,
        //
        // Summary:
        //     Edit
        Edit = 11,
        //
        // Summary:
        //     Please wait...Searching for Printers
        SearchingForPrinters = 12,
    }
}
