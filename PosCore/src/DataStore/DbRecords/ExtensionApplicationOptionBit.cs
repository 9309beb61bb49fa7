namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Bit positions (1-based), as the extension copy of the record reads them.
    /// </summary>
    public enum ExtensionApplicationOptionBit
    {
        DisableApplication = 1,
        AllowServiceOnApplicationServer = 2,
        AllowReloadOfScriptsWithDlls = 3,
        AllowRemoteDebuggingOutput = 4,
        PostToRnA = 5,
    }
}
