// Stand-in for the vendor's security API: DPAPI decryption with an entropy number, and new session keys.
using System;
using System.Security.Cryptography;

namespace SimphonyUtilities.Security
{
    public enum ESECRc
    {
        SUCCESS = 0,
        ESEC_SUCCESS = 0,
        ESEC_FAILURE = 1,
    }

    public enum EncryptionTypes
    {
        None = 0,
        AES256 = 1,
    }

    public static class SecurityApi
    {
        /// <summary>Decrypts DPAPI-protected data; the entropy is the number's bytes.</summary>
        public static ESECRc SecDecryptDPAPI(long entropy, bool userScope, byte[] data, out byte[] plain)
        {
            plain = null;
            try
            {
                plain = ProtectedData.Unprotect(data, BitConverter.GetBytes(entropy),
                    userScope ? DataProtectionScope.CurrentUser : DataProtectionScope.LocalMachine);
                return ESECRc.SUCCESS;
            }
            catch (CryptographicException)
            {
                return ESECRc.ESEC_FAILURE;
            }
        }

        /// <summary>A new random 256-bit session key.</summary>
        public static ESECRc SecGenerateEncryptionKey(out EncryptionTypes type, out byte[] key)
        {
            key = new byte[32];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(key);
            }
            type = EncryptionTypes.AES256;
            return ESECRc.SUCCESS;
        }
    }
}
