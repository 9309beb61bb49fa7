using System;
using System.IO;
using System.Net.Http;
using System.Security;
using static System.Environment;
using Azure.Security.KeyVault.Secrets;
using Azure.Identity;
using Azure.Core;
using NLog;



namespace MiveZo.Core.Security
{
    /// <summary>
    /// Trust provider flags used when verifying the Authenticode signature of a local file.
    /// </summary>
    [Flags]
    enum WinTrustDataProvFlags : uint
    {
        /// <summary>
        /// Default. Use the trust verification action specified in the Microsoft Internet Explorer 4.0 trust verification model.
        /// </summary>
        UseIe4TrustFlag = 0x00000001,

        /// <summary>
        /// Perform no certificate chain policy purpose verification.
        /// </summary>
        NoIe4ChainFlag = 0x00000002,

        /// <summary>
        /// Revocation for compatibility reasons and does not verify the purpose of all certificates in a chain.
        /// </summary>
        NoPolicyUsageFlag = 0x00000004,

        /// <summary>
        /// Perform no certificate revocation check (Default).
        /// </summary>
        RevocationCheckNone = 0x00000010,

        /// <summary>
        /// Flag to verify that the end certificate is not revoked (Offline & Online).
        /// </summary>
        RevocationCheckEndCert = 0x00000020,

        /// <summary>
        /// Verify the entire chain (Offline & Online).
        /// </summary>
        RevocationCheckChain = 0x00000040,

        /// <summary>
        /// Verify the entire chain, except rootCA (Offline).
        /// </summary>
        RevocationCheckChainExcludeRoot = 0x00000080,
        // Check revocation is for software restriction policy.
        /// <summary>
        /// (Windows XP and Windows Server 2003) Check the software restriction policy.
        /// </summary>
        SaferFlag = 0x00000100,

        /// <summary>
        /// Only verify the hash.
        /// </summary>
        HashOnlyFlag = 0x00000200,
        /// <summary>
        /// Check operating system version specified by dwUIVersion.
        /// </summary>
        UseDefaultOsverCheck = 0x00000400,
        ///<summary>
        /// (Windows Vista and later) Enable Lifetime Signing checking.
        ///</summary>
        LifetimeSigningFlag = 0x00000800,

        ///<summary>
        /// (Windows Vista and later) If not set a network will be used to update the crl and certificates. If set no URL retrieval is performed
        ///</summary>
        CacheOnlyUrlRetrieval = 0x00001000,

        ///<summary>
        /// (Windows Vista and later) Disable MD2 and MD4 usage.
        ///</summary>
        DisableMD2andMD4 = 0x00002000
    };
    /// <summary>
    /// This matches the revocation option for the Windows trust check: None or WholeChain.
    /// </summary>
    enum WinTrustDataRevocationChecks : uint
    {
        None = 0x00000000,
        WholeChain = 0x00000001
    };
    /// <summary>
    /// The values are HRESULTs, so they are declared uint to keep the high bit without a sign
    /// issue.
    /// </summary>
    enum WinVerifyTrustResult : uint
    {
        /// <summary>
        /// Success (Trusted)
        /// </summary>
        Success = 0,
        /// <summary>
        /// The trust provider is not specified in the TRUST_ACTDATA_CONTEXT_WITH_SUBJECT structure and the pgActionID member is not a supported generic action value
        /// </summary>
        ProviderUnknown = (uint)0x800B0001,
        /// <summary>
        /// The trust verification action specified is not supported by the specified trust provider.
        /// </summary>
        ActionUnknown = (uint)0x800B0002,
        /// <summary>
        /// The form specified for the subject is not one supported or known by the specified trust provider.
        /// </summary>
        SubjectFormUnknown = (uint)0x800B0003,
        /// <summary>
        /// The subject failed the specified verification action.
        /// </summary>
        SubjectNotTrusted = (uint)0x800B0004,
        /// <summary>
        /// TRUST_E_NOSIGNATURE - The subject does not have any recognized signatures
        /// </summary>
        FileNotSigned = (uint)0x800B0100,
        /// <summary>
        /// TRUST_E_EXPLICIT_DISTRUST - User-defined distrust
        /// </summary>
        SubjectExplicitlyDistrusted = (uint)0x800B0111,
        /// <summary>
        /// The signature is present, but invalid
        /// </summary>
        SignatureOrFileCorrupt = (uint)0x80096010,
        /// <summary>
        /// Certificate has expired or is not yet valid
        /// CERT_E_EXPIRED
        /// </summary>
        SubjectCertExpired = (uint)0x800B0101,
        /// <summary>
        /// The certificate was explicitly revoked by its issuer.
        /// CERT_E_REVOKED
        /// </summary>
        SubjectCertificateRevoked = (uint)0x800B010C,
        /// <summary>
        /// The certificate or certificate chain is based on an untrusted root authority.
        /// CERT_E_UNTRUSTEDROOT
        /// </summary>
        UntrustedRoot = (uint)0x800B0109
    };
    enum WinTrustDataUIChoice : uint
    {
        /// <summary>
        /// Default. Display all UI.
        /// </summary>
        All = 1,
        /// <summary>
        /// Display no UI.
        /// </summary>
        None = 2,
        /// <summary>
        /// (Windows XP and later) Display UI for questionable, but not invalid, signatures.
        /// </summary>
        NoBad = 3,
        /// <summary>
        /// (Windows XP and later) Display UI for possibly invalid signatures, but not questionable signatures.
        /// </summary>
        NoGood = 4
    };
    /// <summary>
    /// This tells the trust check whether a confirmation prompt is about running or installing the
    /// file.
    /// </summary>
    enum WinTrustDataUIContext : uint
    {
        /// <summary>
        /// Default. Confirmation UI is the execution prompt, if it appears.
        /// </summary>
        Execute = 0,
        /// <summary>
        /// Confirmation UI is the installation prompt, if it appears.
        /// </summary>
        Install = 1
    }

    //
    // Summary:
    //   Enum describing what kind of check it is on wintrust.
    enum WinTrustDataChoice : uint
    {
        /// This is the default. A WIN_TRUST_FILE_INFO structure is
        /// passed in via the pFile structure.
        File = 1,
        //
        // Summary:
        //   This state value is used when the application wants to perform some kind of
        //   trust operation on a group of files. This state is pretty common in operations
        //   like installation or system boot. Usually, these situations are associated with
        //   catalog files and catalog database operations.
        Catalog = 2,
        //
        // Summary:
        //   This state value indicates that the application is using the WIN_TRUST_BLOB_INFO
        //   structure in the pBlob WIN_TRUST_SUBJECT_TYPE member. The WIN_TRUST_BLOB_INFO
        //   structure provides a generic way of passing non-file or cataloged content to
        //   the WinVerifyTrust function for signature verification.
        Blob = 3,
        //
        // Summary:
        //   This state value indicates that the application is using the WIN_TRUST_SGNR_INFO
        //   structure. This structure allows the caller to simultaneously initialize all
        //   data fields that would have to be filled in to verify an Authenticode signer.
        //   Using this state key significantly enhances the speed of data initialization
        //   and lowers space requirements.
        Signer = 4,
        //
        // Summary:
        //   This state value indicates that the application is using the WIN_TRUST_CERT_INFO
        //   structure in the union. This structure is used by cert and chain policy based
        //   providers when the caller wants to verify that a certificate is trusted.
        Certificate = 5
    }
    /// <summary>
    /// Flags to determine what kind of action WinVerifyTrust will do.
    /// </summary>
    enum WinTrustDataStateAction : uint
    {
        //
        // Summary:
        //   WTD_STATEACTION_IGNORE This is the default value used by most callers. This value is some
        //   kind of generic action with no verification or state initialization or clean-up
        //   done by the trust provider. This also means that no WTD_STATE.hWVTStateData
        //   handle will be created for the caller.
        Ignore = 0x00000000,
        //
        // Summary:
        //   WTD_STATEACTION_VERIFY This state value indicates that the trust provider should verify the
        //   subject. At a minimum, this involves creating a valid trust state for this verification
        //   attempt. The caller is responsible for freeing the trust state via the WinTrustDataStateAction.Close
        //   state action key and cleaning up any resources allocated by the nonzero trust
        //   state.
        Verify = 0x00000001,
        //
        // Summary:
        //   WTD_STATEACTION_CLOSE This state value indicates that the trust provider should free any state
        //   data allocated and referenced by the WTD_STATE.hWVTStateData handle. This state
        //   value is usually the last state performed on a state for an action. The WTD_STATE.hWVTStateData
        //   handle will not be valid after this operation and should not be used for any
        //   state of WinVerifyTrust after a call with this state key.
        Close = 0x00000002,
        //
        // Summary:
        //   WTD_STATEACTION_AUTO_CACHE This state action is done when the trust provider should verify the
        //   subject or work with any cached policy data to speed up the authentication and
        //   possible policy checking. The caller must use the WTD_STATEACTION_AUTO_CACHE_FLUSH
        //   state action when it no longer requires the cached action.
        AutoCache = 0x00000003,
        //
        // Summary:
        //   WTD_STATEACTION_AUTO_CACHE_FLUSH This state action is done when the caller no longer needs the
        //   allocated cached data referenced by the current WTD_STATE.hWVTStateData handle.
        AutoCacheFlush = 0x00000004
    }
}
