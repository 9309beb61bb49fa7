namespace Elmetor.Ops.OpsText
{
    /// <summary>
    /// IDs of the 'Wait List Request Types' Ops Text Section.
    /// </summary>
    public enum EWaitListRequestTypesIds
    {
        /// <summary>
        /// WalkIn is zero and is what a default value of this type yields.
        /// </summary>
        WalkIn,
        PhoneAhead,
        Internet
    }
}
