namespace Elmetor.Ops.OpsText
{
    /// <summary>
    /// Values are text lookup keys for the IP printer configuration dialog. The Enter* prompts (8
    /// to 11) and the PleaseEnterValid* errors (12 to 14) are separate keys even though they cover
    /// the same fields. Append new entries after ConfiguringPleaseWait (15).
    /// </summary>
    public enum EIPPrinterConfigIds
    {
        //
        // Summary:
        //     Configure IP Printer
        Title = 0,
        //
        // Summary:
        //     MAC Address
        MACAddress = 1,
        //
        // Summary:
        //     Local Device Name
        DeviceName = 2,
        //
        // Summary:
        //     Use DHCP
        UseDHCP = 3,
        //
        // Summary:
        //     Local IP Address
        DeviceIPAddress = 4,
        //
        // Summary:
        //     Subnet Mask
        DeviceSubnetMask = 5,
        //
        // Summary:
        //     Default Gateway
        DeviceDefaultGateway = 6,
        //
        // Summary:
        //     Update Printer
        UpdatePrinter = 7,
        //
        // Summary:
        //     Please enter a device name.
        EnterDeviceName = 8,
        //
        // Summary:
        //     Please enter a valid IP address.
        EnterIPAddress = 9,
        //
        // Summary:
        //     Please enter a valid Subnet mask.
        EnterIPMask = 10,
        //
        // Summary:
        //     Please enter a valid Gateway.
        EnterGateway = 11,
        //
        // Summary:
        //     The IP Address is not valid!
        PleaseEnterValidIPAddress = 12,
        //
        // Summary:
        //     The Subnet Mask is not valid!
        PleaseEnterValidMaskAddress = 13,
        //
        // Summary:
        //     The Default Gateway is not valid!
        PleaseEnterValidGateway = 14,
        //
        // Summary:
        //     The printer is being configured. Please wait...
        ConfiguringPleaseWait = 15,
    }
}
