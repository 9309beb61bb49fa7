namespace Elmetor.Ops.PosCoreText
{
    /// <summary>
    /// IDs of the 'Errors' PosCore Text section.
    /// </summary>
    public enum EErrorsIds
    {
        /// <summary>
        /// Values run from zero in declaration order; reordering mismatches error texts.
        /// </summary>
        KdsNotAuthorized,
        SimCommandNotSupported,
        WrongRoomInfo,
        MaxBits,
        MaxLanguages,
        NoMasterByObj,
        NoMIDef,
        NoMIClass,
        NoMIPrice,
        InvalidTimeout,
        MsgTypeDeprecated,
        MsgTypeUnsupported,
        GatewayClient,
        NoErrorText,
        NullResponse
    }
}
