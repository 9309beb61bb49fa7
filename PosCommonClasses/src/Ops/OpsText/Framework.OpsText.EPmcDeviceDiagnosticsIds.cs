namespace Elmetor.Ops.OpsText
{
    /// <summary>
    /// Values are text lookup keys for the device diagnostics screen. Several texts take format
    /// arguments, such as the drawer number in CashDrawerOpen, the size in DisplaySize, and the
    /// level and percent in DisplayIntensity. A caller must pass that many arguments to string
    /// formatting, or formatting throws. The DispenserFail text has one placeholder, which the
    /// shorter dispenser texts appear meant to fill, so those values belong together.
    /// </summary>
    public enum EPmcDeviceDiagnosticsIds
    {
        // Summary:
        //     Device Diagnostics
        Title = 0,
        //
        // Summary:
        //     Cash drawer({0}): Open
        CashDrawerOpen = 1,
        //
        // Summary:
        //     Cash drawer({0}): Closed
        CashDrawerClosed = 2,
        //
        // Summary:
        //     Cash drawers: Check the cash drawer status above
        CashDrawersStatus = 3,
        //
        // Summary:
        //     Display: Not currently active
        DisplayNotActive = 4,
        //
        // Summary:
        //     Display: Not installed
        DisplayNotInstalled = 5,
        //
        // Summary:
        //     Display(length in characters): {0} Check the display for text.
        DisplaySize = 6,
        //
        // Summary:
        //     Display brightness set to: {0} ({1}% brightness)
        DisplayIntensity = 7,
        //
        // Summary:
        //     Display brightness not changed.
        DisplayIntensityFail = 8,
        //
        // Summary:
        //     Scale response: {0} pounds
        ScaleResponse = 9,
        //
        // Summary:
        //     Dispenser: {0}
        DispenserFail = 10,
        //
        // Summary:
        //     dispensing empty.
        DispenserFailEmpty = 11,
        //
        // Summary:
        //     dispensing, but almost empty.
        DispenserFailNearEmpty = 12,
        //
        // Summary:
        //     coin jammed.
        DispenserFailCoinJam = 13,
        //
        // Summary:
        //     has not been initialized.
        DispenserFailInit = 14,
        //
        // Summary:
        //     pennies were not dispensed.
        Dispenser1cent = 15,
        //
        // Summary:
        //     Scanner is {0}
        Scanner = 16,
        //
        // Summary:
        //     MSR test results.
        Msr = 17,
        //
        // Summary:
        //     Barcode details
        BarcodeDetails = 18,
        //
        // Summary:
        //     Track 1:
        MsrTrack1 = 19,
        //
        // Summary:
        //     Track 2:
        MsrTrack2 = 20,
        //
        // Summary:
        //     Track 3:
        MsrTrack3 = 21,
        //
        // Summary:
        //     Busy
        SetCOMPort = 22,
        //
        // Summary:
        //     Set COM port settings
        SetCOMPortHeader = 23,
        //
        // Summary:
        //     COM trace
        COMPortTrace = 24,
        //
        // Summary:
        //     COM trace not selected
        COMPortNoTrace = 25,
        //
        // Summary:
        //     Serial/COM port log has been written to: {0}
        COMPortLogWritten = 26,
    }
}
