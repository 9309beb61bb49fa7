/*
 * Declares 26 identifiers without explicit values, so CashDrawer is 0 and Close is 25.
 */
namespace Elmetor.Ops.OpsText;

public enum EDeviceDiagnosticsIds
{
    CashDrawer,
    OpenDrawer1,
    OpenDrawer2,
    Status,
    CustomerDisplay,
    Write,
    Clear,
    DisplayIntensity,
    Darker,
    Lighter,
    CurrentIntensity,
    Scale,
    GetScaleWeight,
    CoinDispenser,
    DispenseChange,
    EnableLoggingOfScannerData,
    LogScannerData,
    EnableLoggingOfMSRData,
    LogMSRData,
    /// <summary>
    /// IPPrinterDiscovery is 19, and adding a member above it raises this value and every later
    /// one.
    /// </summary>
    IPPrinterDiscovery,
    IPPrinters,
    COMPortTrace,
    StartCOMPortTrace,
    StopCOMPortTrace,
    LogCOMPortTrace,
    Close,
}
