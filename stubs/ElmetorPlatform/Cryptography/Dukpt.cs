// Stand-in for the vendor's DUKPT library: ANSI X9.24-1 (TDES) key derivation and 3DES decryption of encrypted card swipes.
using System;
using System.Security.Cryptography;

namespace Cryptography.DUKPT
{
    /// <summary>A double-length (16-byte) TDES key written as 32 hex digits.</summary>
    public class HexKey
    {
        public HexKey(string hex)
        {
            Bytes = Utility.HexToBytes(hex);
            if (Bytes.Length != 16)
                throw new ArgumentException("A DUKPT key has 16 bytes.", "hex");
        }

        public byte[] Bytes { get; private set; }

        public override string ToString()
        {
            return Utility.BytesToHex(Bytes);
        }
    }

    /// <summary>
    /// An 80-bit key serial number (20 hex digits; a shorter one is padded on the left with F) and its
    /// descriptor "k,s,d": hex digits of the key set ID, of the sub-key ID and of the device ID. The
    /// rightmost 21 bits are the transaction counter.
    /// </summary>
    public class KeySerialNumber
    {
        public KeySerialNumber(string ksn, string descriptor)
        {
            string hex = ksn.Trim();
            if (hex.Length > 20)
                throw new ArgumentException("A key serial number has at most 20 hex digits.", "ksn");
            Bytes = Utility.HexToBytes(hex.PadLeft(20, 'F'));

            string[] parts = descriptor.Split(',');
            if (parts.Length != 3)
                throw new ArgumentException("The descriptor has three numbers.", "descriptor");
            int digits = 0;
            foreach (string part in parts)
                digits += int.Parse(part.Trim());
            if (digits > 20)
                throw new ArgumentException("The descriptor names more digits than the serial number has.", "descriptor");
            Descriptor = descriptor;
        }

        public byte[] Bytes { get; private set; }

        public string Descriptor { get; private set; }

        public int TransactionCounter
        {
            get { return ((Bytes[7] & 0x1F) << 16) | (Bytes[8] << 8) | Bytes[9]; }
        }
    }

    /// <summary>DUKPT key derivation (ANSI X9.24-1, TDES).</summary>
    public static class DerivedKey
    {
        private static readonly byte[] KeyMask = Utility.HexToBytes("C0C0C0C000000000C0C0C0C000000000");
        private static readonly byte[] DataVariant = Utility.HexToBytes("0000000000FF00000000000000FF0000");

        /// <summary>
        /// Derives the initial key from the base derivation key (32 hex digits), then the key of the
        /// serial number's transaction, and returns its data-encryption variant as 32 hex digits.
        /// </summary>
        public static string calculateDerivedKey(KeySerialNumber ksn, string bdk)
        {
            byte[] key = TransactionKey(InitialKey(Utility.HexToBytes(bdk), ksn.Bytes), ksn);
            return Utility.BytesToHex(Xor(key, DataVariant));
        }

        /// <summary>The initial PIN encryption key (IPEK) of the device the serial number names.</summary>
        public static byte[] InitialKey(byte[] bdk, byte[] ksn)
        {
            byte[] data = new byte[8];
            Array.Copy(ksn, data, 8);
            data[7] &= 0xE0;
            byte[] ipek = new byte[16];
            Array.Copy(TripleDES.EncryptBlock(bdk, data), 0, ipek, 0, 8);
            Array.Copy(TripleDES.EncryptBlock(Xor(bdk, KeyMask), data), 0, ipek, 8, 8);
            return ipek;
        }

        /// <summary>The key of the serial number's transaction, walking the counter's set bits from the top.</summary>
        public static byte[] TransactionKey(byte[] ipek, KeySerialNumber ksn)
        {
            byte[] register = new byte[8];
            Array.Copy(ksn.Bytes, 2, register, 0, 8);
            register[5] &= 0xE0;
            register[6] = 0;
            register[7] = 0;
            int counter = ksn.TransactionCounter;
            byte[] key = ipek;
            for (int bit = 0x100000; bit > 0; bit >>= 1)
            {
                if ((counter & bit) == 0)
                    continue;
                register[5] |= (byte)(bit >> 16);
                register[6] |= (byte)(bit >> 8);
                register[7] |= (byte)bit;
                key = NonReversibleKey(key, register);
            }
            return key;
        }

        private static byte[] NonReversibleKey(byte[] key, byte[] data)
        {
            byte[] result = new byte[16];
            Array.Copy(Half(key, data), 0, result, 8, 8);
            Array.Copy(Half(Xor(key, KeyMask), data), 0, result, 0, 8);
            return result;
        }

        private static byte[] Half(byte[] key, byte[] data)
        {
            byte[] left = new byte[8], right = new byte[8], block = new byte[8];
            Array.Copy(key, left, 8);
            Array.Copy(key, 8, right, 0, 8);
            for (int i = 0; i < 8; i++)
                block[i] = (byte)(data[i] ^ right[i]);
            block = TripleDES.DesEncryptBlock(left, block);
            for (int i = 0; i < 8; i++)
                block[i] ^= right[i];
            return block;
        }

        private static byte[] Xor(byte[] a, byte[] b)
        {
            byte[] r = new byte[a.Length];
            for (int i = 0; i < a.Length; i++)
                r[i] = (byte)(a[i] ^ b[i]);
            return r;
        }
    }

    /// <summary>Two-key triple DES with a zero IV and no padding.</summary>
    public static class TripleDES
    {
        /// <summary>Decrypts hex cipher text and returns the plain bytes as hex.</summary>
        public static string TripleDESDecrypt(HexKey key, string data, CipherMode mode)
        {
            byte[] cipher = Utility.HexToBytes(data);
            using (var tdes = new TripleDESCryptoServiceProvider { Mode = mode, Padding = PaddingMode.None, IV = new byte[8] })
            using (var decryptor = tdes.CreateDecryptor(key.Bytes, new byte[8]))
                return Utility.BytesToHex(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
        }

        internal static byte[] EncryptBlock(byte[] key16, byte[] block)
        {
            // EDE with K1, K2, K1, in single DES steps.
            byte[] k1 = new byte[8], k2 = new byte[8];
            Array.Copy(key16, k1, 8);
            Array.Copy(key16, 8, k2, 0, 8);
            return DesBlock(k1, DesBlock(k2, DesBlock(k1, block, true), false), true);
        }

        internal static byte[] DesEncryptBlock(byte[] key8, byte[] block)
        {
            return DesBlock(key8, block, true);
        }

        private static byte[] DesBlock(byte[] key8, byte[] block, bool encrypt)
        {
            using (var des = new DESCryptoServiceProvider { Mode = CipherMode.ECB, Padding = PaddingMode.None })
            using (ICryptoTransform transform = encrypt ? des.CreateEncryptor(key8, null) : des.CreateDecryptor(key8, null))
                return transform.TransformFinalBlock(block, 0, 8);
        }
    }
}

namespace Cryptography
{
    public static class Utility
    {
        /// <summary>Turns hex digit pairs (the byte encoding of binary data) into the text of those bytes, one character each.</summary>
        public static string ConvertStringFromBinaryByteEncodedString(string hex)
        {
            byte[] bytes = HexToBytes(hex);
            char[] chars = new char[bytes.Length];
            for (int i = 0; i < bytes.Length; i++)
                chars[i] = (char)bytes[i];
            return new string(chars);
        }

        internal static byte[] HexToBytes(string hex)
        {
            if (hex.Length % 2 != 0)
                throw new FormatException("Hex text has an even number of digits.");
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return bytes;
        }

        internal static string BytesToHex(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", "");
        }
    }
}
