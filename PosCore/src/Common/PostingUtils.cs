/*
 * Converts between byte arrays, strings of '0' and '1' characters and Bits collections, and packs
 * two menu levels into one byte as two 4-bit halves; the methods share no state.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.EGateway;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.TotalsPosting;
using SimphonyUtilities.Common;

namespace Elmetor.PosCore.Common
{
    class PostingUtils
    {
        /// <summary>
        /// Convert a byte array into string of bits.
        /// </summary>
        public static string ByteArrayToBitsString(byte[] bytes)
        {
            // The bit count is the whole array length times eight, so a 3-byte array yields 24
            // bits; a null array throws at bytes.Length.
            return ConvertUtils.BytesToBitString(bytes, bytes.Length * 8);
        }

        /// <summary>
        /// Convert strings of bits into byte array
        /// </summary>
        public static byte[] BitsStringToByteArray(string s, int start, int length)
        {
            if (s == null)
            {
                throw new ArgumentNullException("s");
            }

            // Rounds up to whole bytes: a length of 10 bits needs (10 + 7) / 8 = 2 bytes.
            byte[] bytes = new byte[(length + 7) / 8];

            for (int i = 0; i < length; ++i)
            {
                // Positions past the end of the string, and any character other than '1', leave
                // the bit clear.
                if ((start + i < s.Length) && s[start + i] == '1')
                {
                    BitUtils.SetBit(bytes, i);
                }
            }

            return bytes;
        }

        /// <summary>
        /// Convert a bits collection into byte array
        /// </summary>
        public static byte[] BitsToByteArray(DataStore.DbRecords.Bits s)
        {
            byte[] bytes = new byte[(s.Count + 7) / 8];

            for (int i = 0; i < s.Count; ++i)
            {
                // CheckBit is read 1-based, so collection position i + 1 lands in array bit i; an
                // empty collection gives an empty array.
                if (s.CheckBit(1 + i))
                {
                    BitUtils.SetBit(bytes, i);
                }
            }

            return bytes;
        }

        public static byte PackMenuLevels(int mainLevel,
                                          int subLevel)
        {
            byte packed;

            // Each level is masked to its low 4 bits, with the main level in the high half: main 3
            // and sub 5 give 0x35, while a level of 17 keeps only 1.
            packed = (byte)((subLevel & 15) | ((mainLevel & 15) << 4));

            return packed;
        }

        public static void UnpackMenuLevels(byte packed,
                                            ref short mainLevel,
                                            ref short subLevel)
        {
            mainLevel = (short)((packed >> 4) & 15);
            subLevel = (short)(packed & 15);
        }


    }
}
