namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Derived from Part #9160.021
    /// </summary>
    /// 
    public enum EnterpriseParmOptions
    {
        /// <summary>
        /// The only value defined, 11.
        /// </summary>
        DisableClientAuthentication = 11
    }
}
