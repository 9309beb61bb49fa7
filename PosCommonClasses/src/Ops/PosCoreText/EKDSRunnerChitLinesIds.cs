namespace Elmetor.Ops.PosCoreText
{
    /// <summary>
    /// IDs of the 'KDSRunnerChitLines' PosCore Text section.
    /// </summary>
    public enum EKDSRunnerChitLinesIds
    {
        /// <summary>
        /// The only member, so its value is zero and also the default.
        /// </summary>
        Recalled
    }
}
