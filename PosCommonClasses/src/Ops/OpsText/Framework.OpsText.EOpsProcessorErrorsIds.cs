namespace Elmetor.Ops.OpsText
{
    /// <summary>
    /// Values are text lookup keys for OpsProcessor error messages. UndefinedResult is 0, the
    /// default for this enum, so an uninitialized value shows that text. Keep the existing numbers
    /// and append after 7.
    /// </summary>
    public enum EOpsProcessorErrorsIds
    {
        // Summary:
        //     OpsProcessor returned without any output result.
        UndefinedResult = 0,
        //
        // Summary:
        //     DLL Load Failed
        UnableToLoadDb = 1,
        //
        // Summary:
        //     Unable to read the MAC address from the CAPS driver. Please verify CAPS utility
        //    configuration and/or message from your ELMETOR Systems Analyst.
        ReadMACFailed = 2,
        //
        // Summary:
        //     Unable to set keyboard buffer.
        SetKeyboardBuffer = 3,
        //
        // Summary:
        //     Workstation is not authenticated.
        NotAuthenticated = 4,
        //
        // Summary:
        //     Invalid Command.
        InvalidRequestType = 5,
        //
        // Summary:
        //     The maximum size for the Local Database file from within CAL has been reached.
        LocalDbMaxSize = 6,
        //
        // Summary:
        //     Failed to dynamically configure CAPS.
        CapsNotConfigured = 7,
    }
}
