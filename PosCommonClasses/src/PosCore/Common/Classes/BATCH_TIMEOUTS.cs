namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// Not quite sure why these are eCommerce specific but that's what they are.
    /// </summary>
    public enum BATCH_TIMEOUTS : int
    {
        //Used for both Batch Create and Settle
        BATCH_CREATE_TIMEOUT = 30 * 60,   //30 Minutes

        /// <summary>
        /// The unit is seconds: 5 * 60 * 60 = 18000, against 30 * 60 = 1800 for the create timeout.
        /// </summary>
        BATCH_SETTLE_TIMEOUT = 5 * 60 * 60, //5 hours
    }
}
