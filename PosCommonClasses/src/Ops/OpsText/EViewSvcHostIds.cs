namespace Elmetor.Ops.OpsText
{
    /// <summary>
    /// IDs of the 'View SvcHost' Ops Text section.
    /// </summary>
    public enum EViewSvcHostIds
    {
        /// <summary>
        /// IDs are positional from zero, so the order must stay matched to the section's texts.
        /// </summary>
        HostName,
        ID,
        Name,
        SrvcType,
        IsCnctnls,
        DefaultGW,
        NetMask,
        OptBits,
        SimpPltfrm,
        Services,
        Blank,
        HeaderCount,
        HeaderID,
        HeaderType,
        HeaderURL,
        NoMismatch,
        Mismatches
    }
}
