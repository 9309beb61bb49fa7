namespace Elmetor.PosCore.Common.Classes
{
    
    /// <summary>
    /// This is used by the STTMaintWrapper.ManualIdxLoad method to identify the status of the 
    /// ELMETOR index that was loaded.
    /// </summary>
    public  enum ETTLoadStatus
    {
        /// <summary>
        /// TTL_SUCCESS is 0. TTL_WRONG_VERSION (1) and TTL_NONE_LOADED (2) follow implicitly.
        /// </summary>
        TTL_SUCCESS = 0,
        TTL_WRONG_VERSION,
        TTL_NONE_LOADED
    }
}
