namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Interface Options are used by Elmetor and OEM Integrations to develop third-party interfaces.
    /// Derived from Part #9160.021
    /// </summary>
    ///
    public enum InterfaceOptions
    {
        /// <summary>
        /// Only 3 and 8 are defined.
        /// </summary>
        IF_INQ_WO_SIGN_IN	                        = 3,
        IF_TBD_8			                        = 8
    }
}
