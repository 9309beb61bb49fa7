/*
 * Derives salted PBKDF2 credential hashes, encrypts and decrypts byte arrays with AES under a key
 * derived from a string, and encrypts with an imported RSA public key. Encrypt and Decrypt share
 * one byte layout: a 28-byte header of IV, salt and iteration count ahead of the ciphertext.
 * Decrypt therefore only recovers output of Encrypt made with the same key string.
 */
using System;
using System.Security.Cryptography;
using System.Linq;
using System.Collections.Generic;
using System.IO;

namespace Elmetor.PosCore.Common.Classes
{
    public class CryptoAuthenticationUtil
    {
        private static int HASH_BYTE_SIZE = 32;

        /// <summary>
        /// The output is 76 bytes: hash at 0..31, salt at 32..63, iteration count at 64..67 and
        /// tick bytes at 68..75. A verifier must rebuild the 40-byte PBKDF2 salt as salt followed
        /// by ticks and reuse the stored count, both in BitConverter's machine byte order.
        /// </summary>
        public static byte[] GenerateCredentialByteArray(string credentialString)
        {
            //generate random salt
            var saltBytes = new byte[32];
            var rng = new RNGCryptoServiceProvider();
            rng.GetBytes(saltBytes);
            if (rng is IDisposable)
            {
                (rng as IDisposable).Dispose();
            }

            //generate random size(between 3100 to 9999)
            Random random = new Random();
            // Next's upper bound is exclusive, so the count falls in 3100 to 9999.
            int hashSize = random.Next(3100, 10000);
            byte[] hashSizeBytes = BitConverter.GetBytes(hashSize); //converting to byte array, Length 4

            //current time in ticks
            byte[] timeBytes = BitConverter.GetBytes(DateTime.UtcNow.Ticks); //converting to byte array, Length 8

            //generate hash
            var hashSalt = saltBytes.Concat(timeBytes).ToArray(); //40 bytes, password salt
            byte[] hashedPassword = GenerateHash(credentialString, hashSalt, hashSize);

            //concat everything
            List<byte> result = new List<byte>();
            result.AddRange(hashedPassword);
            result.AddRange(saltBytes);
            result.AddRange(hashSizeBytes);
            result.AddRange(timeBytes);

            //total 76 bytes in result

            return result.ToArray();
        }

        public static byte[] GenerateHash(string password, byte[] salt, int count)
        {
            // This Rfc2898DeriveBytes constructor uses HMAC-SHA1; the same password, salt and
            // count always give the same 32 bytes.
            Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, salt, count);
            return pbkdf2.GetBytes(HASH_BYTE_SIZE);
        }

        public static byte[] Encrypt(byte[] secret, string key)
        {
            byte[] cipherTextBytes;
            byte[] iv;
            byte[] saltBytes = new byte[8];
            int iterations;

            using (var aes = new AesManaged
            {
                BlockSize = 128,
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7
            })
            {
                var rng = new RNGCryptoServiceProvider();
                rng.GetBytes(saltBytes);
                if (rng is IDisposable)
                {
                    (rng as IDisposable).Dispose();
                }
                Random random = new Random();
                // Iterations fall in 1024..5095. The value is written into the output so Decrypt
                // can repeat the same key derivation.
                iterations = random.Next(1024, 5096);
                aes.GenerateIV();

                var rfc2898DeriveBytes = new Rfc2898DeriveBytes(key, saltBytes, iterations);
                // 32 derived bytes give a 256-bit AES key.
                aes.Key = rfc2898DeriveBytes.GetBytes(32);

                iv = aes.IV;

                using (var encryptor = aes.CreateEncryptor())
                {
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                        {
                            cryptoStream.Write(secret, 0, secret.Length);
                            cryptoStream.FlushFinalBlock();
                        }
                        // PKCS7 pads to the next 16-byte block, so a 20-byte secret gives 32
                        // ciphertext bytes and a 60-byte result once the header is added.
                        cipherTextBytes = memoryStream.ToArray();
                    }
                }
            }

            using (var resultStream = new MemoryStream())
            {
                resultStream.Write(iv, 0, 16);
                resultStream.Write(saltBytes, 0, 8);
                resultStream.Write(BitConverter.GetBytes(iterations), 0, 4);
                resultStream.Write(cipherTextBytes, 0, cipherTextBytes.Length);
                secret = resultStream.ToArray();
            }

            return secret;
        }

        public static byte[] Decrypt(byte[] secret, string key)
        {
            var plainTextBytes = new byte[0];
            using (var aes = new AesManaged
            {
                BlockSize = 128,
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7
            })
            {
                // These offsets mirror Encrypt: IV at 0..15, salt at 16..23, iteration count at
                // 24..27, and ciphertext from 28.
                byte[] iv = Enumerable.Skip(secret, 0).Take(16).ToArray();
                byte[] saltBytes = Enumerable.Skip(secret, 16).Take(8).ToArray();
                int iterations = BitConverter.ToInt32(Enumerable.Skip(secret, 24).Take(4).ToArray(), 0);
                byte[] cipherTextBytes = Enumerable.Skip(secret, 28).ToArray();

                var rfc2898DeriveBytes = new Rfc2898DeriveBytes(key, saltBytes, iterations);
                aes.Key = rfc2898DeriveBytes.GetBytes(32);
                aes.IV = iv;

                using (var decryptor = aes.CreateDecryptor())
                {
                    using (var memoryStream = new MemoryStream(cipherTextBytes))
                    {
                        using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                        {
                            using (var binaryReader = new BinaryReader(cryptoStream))
                            {
                                // secret.Length is larger than any plaintext the ciphertext can
                                // hold, so ReadBytes reads to the end of the decrypted stream and
                                // returns only the bytes actually produced. A wrong key or altered
                                // data usually fails the padding check and throws.
                                plainTextBytes = binaryReader.ReadBytes(secret.Length);
                            }
                        }
                    }
                }
            }

            return plainTextBytes;
        }

        public static byte[] RSAEncrypt(byte[] publicKey, byte[] data)
        {
            try
            {
                var RSA = new RSACryptoServiceProvider(2048);
                RSA.ImportCspBlob(publicKey);
                // false selects PKCS#1 v1.5 padding rather than OAEP. Any failure, including a bad
                // key blob or data too long for the 2048-bit key, returns an empty array instead
                // of throwing, so callers must test the length.
                return RSA.Encrypt(data, false);
            }
            catch (Exception)
            {
                return new byte[0];
            }
        }
    }
}
