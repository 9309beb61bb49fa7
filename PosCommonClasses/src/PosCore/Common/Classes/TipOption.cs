using Elmetor.Portability.Independent;

namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// Do not change the order of this enumeration or binary serialization of the enum will break!
    /// </summary>
    public enum TipOption
    {
        /// <summary>
        /// Values run 0 to 3 in declaration order, so inserting a member shifts every later value.
        /// </summary>
        NoTip = 0, TipPercent, TipAmount, OverTender
    }
}
