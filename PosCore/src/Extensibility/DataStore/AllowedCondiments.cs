namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// None of these Values are used in Extensibility add-ons or custom reports.
    /// </summary>
    /// 
    public enum AllowedCondiments
    {
        /// <summary>
        /// Only value; 0x00000001 is the lowest single bit, so it can be tested with a bitwise AND
        /// against a stored mask.
        /// </summary>
        Allowed1 = 0x00000001, // Unused
    }
}
