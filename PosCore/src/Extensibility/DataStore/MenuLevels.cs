namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// None of these Values are used in Extensibility add-ons or custom reports.
    /// </summary>
    /// 
    public enum MenuLevels
    {
        /// <summary>
        /// The only value defined, 1.
        /// </summary>
        MainLevel1 = 1 
    }
}
