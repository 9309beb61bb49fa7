/*
 * Reads and writes single bits in a byte array, numbering bits from the most significant bit of
 * the first byte. Every public method first passes the offset through ValidateBitNumber, so an
 * out-of-range offset makes CheckBit return false and makes the setters do nothing instead of
 * throwing.
 */
using Elmetor.PosCore.Resources;

namespace Elmetor.PosCore.Common.Classes
{
    public class BitUtils
    {
        public static bool CheckBit(byte[] bytes, int zeroBasedOffset)
        {
            if (!ValidateBitNumber(bytes, zeroBasedOffset))
            {
                return false;
            }

            // Offset 9 traces to bytes[1] with mask 128 >> 1 = 0x40, the second-highest bit of the
            // second byte.
            byte bitMask = (byte)(128 >> (zeroBasedOffset % 8));
            return ((bytes[zeroBasedOffset / 8] & bitMask) != 0);
        }

        public static void SetBit(byte[] bytes, int zeroBasedOffset)
        {
            if (!ValidateBitNumber(bytes, zeroBasedOffset))
            {
                return;
            }

            byte bitMask = (byte)(128 >> (zeroBasedOffset % 8));
            bytes[zeroBasedOffset / 8] |= bitMask;
        }

        public static void ResetBit(byte[] bytes, int zeroBasedOffset)
        {
            if (!ValidateBitNumber(bytes, zeroBasedOffset))
            {
                return;
            }

            byte bitMask = (byte)(128 >> (zeroBasedOffset % 8));
            bytes[zeroBasedOffset / 8] &= (byte)~bitMask;
        }

        public static void SetBitValue(byte[] bytes, int zeroBasedOffset, bool value)
        {
            if (!ValidateBitNumber(bytes, zeroBasedOffset))
            {
                return;
            }

            if (value)
            {
                SetBit(bytes, zeroBasedOffset);
            }
            else
            {
                ResetBit(bytes, zeroBasedOffset);
            }
        }

        /// <summary>
        /// Accepts offsets from 0 to 8 * bytes.Length - 1. A negative offset is rejected before
        /// bytes is touched, while a null array with a non-negative offset throws on bytes.Length.
        /// </summary>
        private static bool ValidateBitNumber(byte[] bytes, int zeroBasedOffset)
        {
            bool isValid = true;

            if (zeroBasedOffset < 0)
            {
                isValid = false;
            }
            else if ((zeroBasedOffset / 8) >= bytes.Length)
            {
                isValid = false;
            }

            return isValid;
        }
    }
}
