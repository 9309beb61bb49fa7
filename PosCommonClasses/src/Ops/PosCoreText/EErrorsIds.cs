/*
 * Names the entries of the errors text section, numbered implicitly from KdsNotAuthorized at 0 to
 * INTERNAL_ERROR at 24.
 */
namespace Elmetor.Ops.PosCoreText
{
    /// <summary>
    /// IDs of the 'Errors' PosCore Text section.
    /// </summary>
    public enum EErrorsIds
    {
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
        NullResponse,
        CAPPOSTING_READ_ERROR,
        EGATEWAY_CLIENT_NULL,
        EGATEWAY_MSGTYPE_INVALID,
        EGW_ERROR_RESOURCE_NOT_AVAILABLE,
        ERR_GENERAL_PROGRAM_ERROR,
        NOT_SUPPORTED_AMOUNT,
        /// <summary>
        /// The digits in this name do not set its value; by position it is 21.
        /// </summary>
        SIM10002,
        kArgOutOfRange,
        /// <summary>
        /// A separate member from MaxBits: this one is 23 and MaxBits is 3.
        /// </summary>
        BITS_COUNT_TOO_LARGE,
        INTERNAL_ERROR,
    }
}
