namespace Elmetor.PosCore.DataStore
{
    /// <summary>
    /// Number of progress steps (IDataStoreDbFileSyncCallback.Update calls) a sync stage reports
    /// after its Start.
    /// </summary>
    public enum FILE_SYNC_STATES
    {
        /// <summary>
        /// Caching menu item condiment group membership: one step, "Evaluating Condiment Groups".
        /// </summary>
        FILE_SYNC_STATES_MI_CNDMNTS = 1,
    }
}
