namespace Elmetor.Ops.PosCoreText
{
    /// <summary>
    /// IDs of the ExtensibilityErrors section.
    /// </summary>
    public enum EExtensibilityErrorsIds
    {
        /// <summary>
        /// IDs are positional; the SIM entries form one contiguous run from SIMEventNotFound to
        /// SIMTarget, apart from the entries that sit between SIMEventExecute and
        /// SIMExpectedEncountered.
        /// </summary>
        PythonEngine,
        AssemblyLoad,
        AssemblyFind,
        Factory,
        NoMethod,
        MethodNoEvent,
        EventEmpty,
        EventRegistered,
        NoDelegate,
        InvalidParameter,
        EnvArg,
        SIMEventNotFound,
        SIMEventExecute,
        NoDbSettings,
        NullGuestCheck,
        OpenGuestCheck,
        OpsEventMismatch,
        ReadOnly,
        SIMExpectedEncountered,
        SIMFileName,
        SIMReference,
        SIMLineNumber,
        SIMConversion,
        SIMLoad,
        SIMUnLoad,
        SIMLoadNullParam,
        SIMLoadNullDll,
        SIMDll,
        SIMFileNameLength,
        /// <summary>
        /// The SIMVerify entries are consecutive values, one per expected token.
        /// </summary>
        SIMVerifyWord,
        SIMVerifyComma,
        SIMVerifyColon,
        SIMVerifyEquals,
        SIMVerifyLeft,
        SIMVerifyRight,
        SIMVerifyLBracket,
        SIMVerifyRBracket,
        SIMMaxMacro,
        SIMSubVariable,
        SIMEndForJump,
        SIMUnknownMatch,
        SIMLineNoJump,
        SIMInvalidCondition,
        SIMNoVariable,
        SIMUnknownVariable,
        SIMAccessObject,
        SIMAccessInt,
        SIMAccessDec,
        SIMAccessStr,
        SIMAccessUnknown,
        SIMGUID,
        SIMAssemblyName,
        SIMNotReady,
        SIMTarget,
        /// <summary>
        /// InitializationError is last; new errors go after it to keep existing numbers.
        /// </summary>
        InitializationError,
        ASSIGNOBJECTTOOBJECTVAR,
        COLON,
        COMMA,
        DatabaseConnectionNameIsInvalid,
        EQUALS,
        ETMED_NOT_HANDLED,
        ETMED_UNHANDLED_EXT,
        LEFT_BRAC,
        RIGHT_BRAC,
        RIGHT_PAR,
        SIM10023,
        SIM10060,
        SIM10061,
        SIM10062,
        SIM10063,
        SIM10064,
        UNKNOWNVARINST,
        UNKVARINSTTYPE,
    }
}
