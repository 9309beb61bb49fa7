namespace Elmetor.Ops.OpsText
{
    /// <summary>
    /// Values are text lookup keys for the clear-cache and clear-CAPS confirmations. Each prompt is
    /// paired with a title key one above it, so a new pair should follow the same even/odd pattern
    /// after 3.
    /// </summary>
    public enum EOpsProcessorPromptsIds
    {
        //
        // Summary:
        //     This will clear all configuration options from the database and restart the application.
        ClearCaches = 0,
        //
        // Summary:
        //     Clear Cache
        ClearCacheTitle = 1,
        //
        // Summary:
        //     This will clear the CAPS database and restart the application. 
        // MACAddress = 
        // CAPSAddress
        // is not changed.
        ClearBDS = 2,
        //
        // Summary:
        //     Clear CAPS
        ClearBDSTitle = 3,
    }
}
