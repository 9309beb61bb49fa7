/*
 * Helpers for magnetic-stripe track data held in SafeByteArray or byte arrays, plus two
 * random-string generators. The SafeByteArray overload of UnpackTrack2Data passes data through
 * ExtractTrack2RawData, which drops ';' and '?' sentinels, and then through the byte-array
 * overload, which turns '=' into 0x00. GetAcctNumFromTrk2Data separately pulls out the first run
 * of digits.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Elmetor.PosCore.Common.Classes
{
    public class CreditCardConverterUtils
    {
        /// <summary>
        /// One generator is shared by every RandomString call, so successive calls continue one
        /// sequence rather than reseeding.
        /// </summary>
        private static System.Random random = new Random((int)DateTime.Now.Ticks);


        #region Public Methods

        /// <summary>
        /// Returns 32 lowercase hex characters built from the 16 bytes of a new GUID, so two calls
        /// yield different strings.
        /// </summary>
        public static string GenerateHash(SafeByteArray sba)
        {
            // NOTE: generating it with a guid
            StringBuilder Result = new StringBuilder();
            Guid NewGuid = Guid.NewGuid();
            foreach (byte b in NewGuid.ToByteArray())
            {
                Result.Append(String.Format("{0:x2}", b));
            }

            return Result.ToString();
        }

        public static string RandomString(int size)
        {
            StringBuilder builder = new StringBuilder();
            char ch;
            for (int i = 0; i < size; i++)
            {

                // This is re-read for each character, so whether positions 2, 3, 5 and 6 become
                // digits depends on the tick count at that moment.
                bool isNumeric = (Environment.TickCount % 2 == 0 || Environment.TickCount % 5 == 0) ? true : false;

                // Chars at positions 2, 3, 5 and 6 may be numeric
                if ((i == 2 || i == 3 || i == 5 || i == 6) && isNumeric)
                {
                    // 10 * NextDouble() + 48 floors to 48..57, which is '0' to '9'. The else
                    // branch maps 26 * NextDouble() + 65 to 65..90, which is 'A' to 'Z'.
                    ch = Convert.ToChar(Convert.ToInt32(Math.Floor(10 * random.NextDouble() + 48)));
                }
                else
                {
                    ch = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * random.NextDouble() + 65)));

                }

                builder.Append(ch);
            }

            return builder.ToString();
        }

        public static Byte[] UnpackTrack2Data(SafeByteArray sbAcctNum)
        {
            byte[] raw_data = CreditCardConverterUtils.ExtractTrack2RawData(sbAcctNum);
            return UnpackTrack2Data(raw_data);
        }

        public static Byte[] UnpackTrack2Data(byte[] bfr)
        {
            List<byte> byteData = new List<byte>();

            int count = 0;
            while (count < bfr.Length)
            {
                if (bfr[count] != 0x3B) //';'
                {
                    byteData.Add(bfr[count]);

                    // If there is an equal sign, replace it with a 0 right away.
                    int i = byteData.LastIndexOf(bfr[count]);
                    // The byte just added sits at the end of the list, so LastIndexOf returned its
                    // own position i.
                    if (byteData[i] == '=')
                        byteData[i] = 0x00;


                    // Are we at the end?  If so, go ahead and drop out.
                    if (byteData[i] == '?')
                    {
                        // For ";4111=2512?", the result is "4111", 0x00, "2512", 0x00, and nothing
                        // after '?' is copied.
                        byteData[i] = 0x00;
                        break;
                    }
                }
                count++;
            }
            return (byteData.ToArray());

        }

        /// <summary>
        /// Skips leading non-digits, collects the first run of '0'..'9', and stops at the next
        /// non-digit, so ";4111=2512" gives "4111". Null or empty input returns null, and input
        /// with no digits returns an empty array.
        /// </summary>
        public static byte[] GetAcctNumFromTrk2Data(byte[] trk2Data)
        {
            if (trk2Data == null || trk2Data.Length == 0)
            {
                return null;
            }

            List<byte> acctNum = new List<byte>();

            foreach (byte curByte in trk2Data)
            {
                if (0x30 <= curByte && curByte <= 0x39)
                {
                    acctNum.Add(curByte);
                }
                else if (acctNum.Count > 0)
                {
                    break; // Stop at the first non-digit after the account number
                }
            }

            return acctNum.ToArray();
        }

        /// <summary>
        /// Removes ';' and '?' wherever they occur, not only at the ends, and keeps every other
        /// byte in order, '=' included.
        /// </summary>
        public static byte[] ExtractTrack2RawData(SafeByteArray sbAcctNum)
        {
            List<byte> raw_data = new List<byte>();

            for (int i = 0; i < sbAcctNum.Length; i++)
            {
                byte cur_char = sbAcctNum.Get(i);
                switch (cur_char)
                {
                    case 0x3B:
                    // fall through
                    case 0x3F:
                        continue;

                    default:
                        raw_data.Add(cur_char);
                        break;
                }
            }

            return raw_data.ToArray();
        }

        /// <summary>
        /// Uses the same filtering as ExtractTrack2RawData, but with '%' in place of ';'.
        /// </summary>
        public static byte[] ExtractTrack1RawData(SafeByteArray sbAcctNum)
        {
            List<byte> raw_data = new List<byte>();

            for (int i = 0; i < sbAcctNum.Length; i++)
            {
                byte cur_char = sbAcctNum.Get(i);
                switch (cur_char)
                {
                    case 0x25: //track1 start sentinel
                    // fall through
                    case 0x3F://track end sent
                        continue;

                    default:
                        raw_data.Add(cur_char);
                        break;
                }
            }

            return raw_data.ToArray();
        }

        #endregion Public Methods

    }
}
