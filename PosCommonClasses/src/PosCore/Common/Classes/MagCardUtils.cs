/*
 * Parses raw magnetic-stripe track bytes held in SafeByteArray. It recognises an employee card
 * layout on track 2, takes the account number and an expiry value from track 1 or track 2, and
 * extracts the name field from track 1. It also compares the account numbers of both tracks and
 * masks track 2. The track parsers share the sentinel and separator constants, and both turn the
 * four digits after the separator into an expiry value with the two digit pairs swapped.
 * CopyMsrTrackData copies a raw reader buffer into a SafeByteArray and zeroes the buffer;
 * GenerateHexKey derives a DUKPT key from a key serial number, and DecryptData uses that key for
 * Triple DES CBC decryption.
 */
using System;
using System.Text;
using System.Linq;
using Cryptography;
using Cryptography.DUKPT;

namespace Elmetor.PosCore.Common.Classes {
    public class MagCardUtils {

        private const byte TRACK1_SS = (byte)'%';  // Starting sentinel
        private const byte TRACK1_FS = (byte)'^';  // Field separator
        private const byte TRACK1_ES = (byte)'?';  // Ending sentinel
        private const byte TRACK1_FORMAT_CODE = (byte)'B';      // Magnetic stripe card or bank card
        private const byte TRACK1_FORMAT_CODE_ASTERISK = (byte)'*';      // magnetic stripe corruption (* in place of B)
        private const byte TRACK1_FORMAT_CODE_ZERO = (byte)'0';      // magnetic stripe corruption (B changed to 0 zero)
        private const byte TRACK2_SS = (byte)';';  // Starting sentinel
        private const byte TRACK2_FS = (byte)'=';  // Field separator
        private const byte TRACK2_ES = (byte)'?';  // Ending sentinel
        /// <summary>
        /// Token counts that IsBankCardTrack1 accepts after splitting the track 1 body on '^'; any
        /// other count gives false.
        /// </summary>
        private const Int32 FIVE_SEGMENTS_TRACK1 = 5;
        private const Int32 FOUR_SEGMENTS_TRACK1 = 4;
        private const Int32 THREE_SEGMENTS_TRACK1 = 3;
        /// <summary>
        /// Characters dropped from the track 1 text before splitting: the two leading ones counted
        /// below plus the final end sentinel.
        /// </summary>
        private const Int32 BEGIN_END_SENTINAL_LENGTH_TRACK1 = 3;
        /// <summary>
        /// Leading characters skipped before the account number: the start sentinel and the format
        /// code.
        /// </summary>
        private const Int32 NUMBER_OF_BEGIN_SENTINAL_CHARACTERS_TRACK1 = 2;
        /// <summary>
        /// Digits read for an expiry value; shorter text leaves the value at 0.
        /// </summary>
        private const Int32 EXPIRATION_DATE_LENGTH_TRACK1 = 4;

        /// <summary>
        /// Passed as the descriptor to KeySerialNumber in GenerateHexKey.
        /// </summary>
        private const string KSNDescriptor = "7,0,7";
        /// <summary>
        /// Base key passed to DerivedKey.calculateDerivedKey in GenerateHexKey.
        /// </summary>
        private const string BDKKey = "BDK_KEY_PLACEHOLDER";

        /// <summary>
        /// Accepts track 2 data made of ':&lt;&gt;' followed by ten decimal digits, with an
        /// optional ';' start sentinel in front. On success id receives the ten digits; otherwise
        /// it stays empty.
        /// </summary>
        public static bool IsElmetorEmplCard(SafeByteArray track2Data, ref string id) {
            id = String.Empty;
            StringBuilder sb = new StringBuilder(20);

            if (track2Data == null)
                return false;
            if (track2Data.Length == 0)
                return false;

            int count = 0;

            // The start sentinel is optional; when present, the index moves past it so the ':<>'
            // prefix check starts at the right byte.
            if (track2Data[count] == TRACK2_SS) {
                count++;
                if (track2Data.Length < 12)
                    return false;
            } else {
                if (track2Data.Length < 13)
                    return false;
            }

            if(track2Data[count++] != ':')
                return false;
            if(track2Data[count++] != '<')
                return false;
            if(track2Data[count++] != '>')
                return false;


            // Bytes from '0' up to but not including ':' are exactly the ten digits, so any other
            // byte rejects the card. Example: ';:<>0123456789?' yields id "0123456789".
            for(int i=0; i<10; i++) {
                byte data = track2Data[count++];
                if (data < '0' || data >= ':') {
                    id = String.Empty;
                    return false;
                }
                sb.Append((char)data);
            }

            // The next byte is checked only when at least two bytes follow the ten digits, and it
            // must be ':' or above. An eleventh digit followed by more data therefore rejects the
            // card, while a lone trailing byte such as '?' is not inspected.
            if (track2Data.Length > (count + 1)) {
                if (track2Data[count++] < ':') {
                    id = String.Empty;
                    return false;
                }
            }

            id = sb.ToString();
            return true;
        }

        /// <summary>
        /// Trims the text and removes every space; null or empty text gives an empty array.
        /// Example: ' 4111 1111 ' becomes '41111111'.
        /// </summary>
        private static SafeByteArray ParsePrimaryAccountNumber(String accountNumber) {
            SafeByteArray primaryAccountNumber = new SafeByteArray();

            if (!String.IsNullOrEmpty(accountNumber)) {
                primaryAccountNumber = new SafeByteArray(accountNumber.Trim().Replace(" ", ""));
            } else {
                primaryAccountNumber.Clear();
            }

            return primaryAccountNumber;
        }

        /// <summary>
        /// Reads four characters at startIndex and swaps the two pairs before handing them to
        /// CF.TryParse, so '2512' becomes '1225'. Empty text, or text too short for four
        /// characters, leaves the result at 0.
        /// </summary>
        private static Int16 ParseExpirationDate(String track, Int32 startIndex) {
            Int16 expirationDate = 0;

            if (!String.IsNullOrEmpty(track)) {
                int requiredLength = startIndex + EXPIRATION_DATE_LENGTH_TRACK1;
                if (requiredLength <= track.Length) {
                    // YYMM
                    string strYear = track.Substring(startIndex + 2, 2);
                    string strMonth = track.Substring(startIndex, 2);
                    String strExpDate = strYear + strMonth;

                    CF.TryParse(strExpDate, out expirationDate);
                }
            }

            return expirationDate;
        }

        /// <summary>
        /// Casts each byte straight to a char, one char per byte.
        /// </summary>
        private static String SafeByteArrayToString(SafeByteArray safeByteArray) {
            StringBuilder strBuilder = new StringBuilder();

            for (int index = 0; index < safeByteArray.Length; index++) {
                strBuilder.Append((char)safeByteArray[index]);
            }

            return strBuilder.ToString();
        }

        /// <summary>
        /// accountNumber must be non-null because it is cleared first. Returns true only when the
        /// account number has more than two bytes and ParseExpirationDate gives a value above 0 for
        /// the third '^'-separated token. accountNumber and expDate keep what was parsed even when
        /// the result is false.
        /// </summary>
        public static bool IsBankCardTrack1(Boolean tifNonCreditCard, SafeByteArray track1Data, ref SafeByteArray accountNumber, out Int16 expDate) {
            Boolean result = false;

            accountNumber.Clear();
            expDate = 0;

            if (null != track1Data && track1Data.Length > 1) {
                // Example: '%B4111111111111111^DOE/JOHN^2512101?' loses '%B' and the final '?',
                // then splits into three tokens: the account, the name and '2512101'.
                String track1String = SafeByteArrayToString(track1Data);

                // Track1 cards have the start and the end sentinals attached(unlike track 2).
                String[] tokens = track1String.Substring(NUMBER_OF_BEGIN_SENTINAL_CHARACTERS_TRACK1, track1String.Length - BEGIN_END_SENTINAL_LENGTH_TRACK1).Split(Convert.ToChar(TRACK1_FS));
                track1String = String.Empty;

                if (!String.IsNullOrEmpty(tokens[0])) {
                    if (0 != tokens.Length)
                        accountNumber = ParsePrimaryAccountNumber(tokens[0]);

                    if (accountNumber.Length > 2) {
                        // Three, four or five tokens are handled the same way; the expiry always
                        // comes from the third token.
                        if (tokens.Length == FIVE_SEGMENTS_TRACK1) {
                            expDate = ParseExpirationDate(tokens[2], 0);
                            if (expDate > 0) {
                                result = true;
                            }
                        } else if (tokens.Length == FOUR_SEGMENTS_TRACK1) {
                            expDate = ParseExpirationDate(tokens[2], 0);
                            if (expDate > 0) {
                                result = true;
                            }
                        } else if (tokens.Length == THREE_SEGMENTS_TRACK1) {
                            String segment3 = tokens[2];
                            expDate = ParseExpirationDate(segment3, 0);
                            if (expDate > 0) {
                                result = true;
                            }
                        }

                        tokens = new String[1];
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// Walks track 2 after an optional ';', gathering digits into the account until it reaches
        /// '=' or '?'. acct must be non-null because it is cleared first, and it receives the
        /// gathered digits only on a true result. Any byte that is not a digit, '=' or '?' makes
        /// the result false, as does reaching the end without either.
        /// </summary>
        public static bool IsBankCard(Boolean tifNonCreditCard, SafeByteArray track2Data, ref SafeByteArray acct, out Int16 expDate) {
            acct.Clear();
            expDate = 0;

            SafeByteArray safeByteArray = new SafeByteArray();

            if (track2Data == null)
                return false;
            if (track2Data.Length < 2)
                return false;

            int count = (track2Data[0] == TRACK2_SS) ? 1 : 0;

            while (count < track2Data.Length) {
                byte val = track2Data[count];

                if (!IsValidTrack2Char(val))
                    return false;

                if (val == TRACK2_FS) {
                    // A '=' directly followed by '?', or any '=' when tifNonCreditCard is set,
                    // ends parsing with expDate 0.
                    if (track2Data[count + 1] == TRACK2_ES || tifNonCreditCard) {
                        expDate = 0;
                        acct = safeByteArray;
                        return true;
                    } else if (count + 4 < track2Data.Length
                        && IsValidTrack2Digit(track2Data[count + 1])
                        && IsValidTrack2Digit(track2Data[count + 2])
                        && IsValidTrack2Digit(track2Data[count + 3])
                        && IsValidTrack2Digit(track2Data[count + 4])) {
                        // The digits after '=' are read as YYMM and stored as MMYY: '=2512' gives
                        // 1000*1 + 100*2 + 10*2 + 5 = 1225.
                        int exp = (1000 * (track2Data[count + 3] - '0'))
                                    + (100 * (track2Data[count + 4] - '0'))
                                    + (10 * (track2Data[count + 1] - '0'))
                                    + (1 * (track2Data[count + 2] - '0'));

                        // Keeps values whose hundreds part, the month, is 1 to 12. 1225 passes,
                        // while '=2513' gives 1325 and falls back to expDate 0, still with a true
                        // result.
                        if (100 <= exp && exp <= 1299) {
                            expDate = (short)exp;
                            acct = safeByteArray;
                            return true;
                        } else {
                            expDate = 0;
                            acct = safeByteArray;
                            return true;
                        }
                    } else {
                        // A '=' that is not followed by four digits gives false.
                        return false;
                    }
                } else if (val == TRACK2_ES) {
                    // An end sentinel before any '=' still succeeds, with expDate 0.
                    expDate = 0;
                    acct = safeByteArray;
                    return true;
                } else if (!IsValidTrack2Digit(val)) {
                    return false;
                } else {
                    safeByteArray.Add(val);
                }

                ++count;
            }

            return false;
        }

        /// <summary>
        /// Returns null when ValidateTrack1Start rejects the data. Otherwise it returns the text
        /// between the first '^' (or '=') and the next copy of that same separator, stopping early
        /// at '?' or a zero byte. With no separator the result is empty; for
        /// '%B4111^DOE/JOHN^2512?' it is 'DOE/JOHN'.
        /// </summary>
        public static String ExtractCustomerNameFromTrack1Data(SafeByteArray track1Data) {
            int offset = 0;
            if (!ValidateTrack1Start(track1Data, ref offset)) {
                return null;
            }
            StringBuilder name = new StringBuilder(30);
            for (; offset < track1Data.Length; ++offset)
            {
                if (track1Data[offset] == TRACK1_ES || track1Data[offset] == 0x0) break;

                // Check if we found a field separator
                if (track1Data[offset] == TRACK1_FS || track1Data[offset] == TRACK2_FS) {
                    // Remembering which separator opened the field means the name ends only at
                    // that same character, so a name opened by '^' may contain '='.
                    byte fs = track1Data[offset];
                    ++offset;
                    for (; offset < track1Data.Length; ++offset) {
                        // Check if we found the second field separator
                        if (track1Data[offset] == fs || track1Data[offset] == TRACK1_ES || track1Data[offset] == 0x0)
                            break;

                        name.Append((char)track1Data[offset]);
                    }

                    break;
                }
            }
            return name.ToString();
        }

        /// <summary>
        /// Needs at least three bytes, skips an optional '%' and then requires a format code of
        /// 'B', '*' or '0'. On success offset points just past the format code, which is where both
        /// track 1 extractors start.
        /// </summary>
        private static bool ValidateTrack1Start(SafeByteArray track1Data, ref int offset) {
            offset = 0;

            if (track1Data == null) return false;
            if (track1Data.Length < 3) return false;                // need to check enough room for B, FS, ES

            if (track1Data[offset] == TRACK1_SS)
                ++offset;
            if (track1Data[offset] != TRACK1_FORMAT_CODE && track1Data[offset] != TRACK1_FORMAT_CODE_ASTERISK && track1Data[offset] != TRACK1_FORMAT_CODE_ZERO) return false;
            ++offset;

            return true;
        }

        /// <summary>
        /// Copies the bytes after the format code up to the first '?', '^', '=' or zero byte,
        /// dropping spaces. Returns null for data that ValidateTrack1Start rejects. Example:
        /// '%B4111 1111^...' gives '41111111'.
        /// </summary>
        public static SafeByteArray ExtractAccountNumberFromTrack1Data(SafeByteArray track1Data) {
            int offset = 0;

            if (!ValidateTrack1Start(track1Data, ref offset)) {
                return null;
            }

            SafeByteArray retval = new SafeByteArray();

            for (; offset < track1Data.Length; ++offset) {
                if (track1Data[offset] == TRACK1_ES || track1Data[offset] == TRACK1_FS || track1Data[offset] == TRACK2_FS || track1Data[offset] == 0x0)
                    break;

                if (track1Data[offset] != ' ')
                    retval.Add(track1Data[offset]);
            }

            return retval;
        }

        /// <summary>
        /// Copies every byte after an optional ';' up to '=' or '?', without checking that they are
        /// digits; null input or fewer than two bytes gives null.
        /// </summary>
        public static SafeByteArray ExtractAccountNumberFromTrack2Data(SafeByteArray track2Data) {
            if (track2Data == null)
                return null;

            if (track2Data.Length < 2)
                return null;

            int offset = 0;

            if (track2Data[0] == TRACK2_SS) ++offset;

            SafeByteArray retval = new SafeByteArray();

            for (; offset < track2Data.Length; ++offset)
            {
                byte val = track2Data[offset];

                if (val == TRACK2_FS) break;
                if (val == TRACK2_ES) break;

                retval.Add(val);
            }

            return retval;
        }

        /// <summary>
        /// Returns false only when both tracks yield a non-empty account number and
        /// SafeByteArray.Compare reports them different. A missing track, or an account number that
        /// cannot be extracted, counts as a match.
        /// </summary>
        public static Boolean Track1SameAsTrack2(SafeByteArray track1Data, SafeByteArray track2Data) {
            if (track1Data == null) return true;
            if (track2Data == null) return true;

            SafeByteArray track1AcctNum = ExtractAccountNumberFromTrack1Data(track1Data);
            if (track1AcctNum == null || track1AcctNum.Length == 0) return true;

            SafeByteArray track2AcctNum = ExtractAccountNumberFromTrack2Data(track2Data);
            if (track2AcctNum == null || track2AcctNum.Length == 0) return true;

            return SafeByteArray.Compare(track1AcctNum, track2AcctNum);
        }

        /// <summary>
        /// Keeps every byte up to and including the first '=', the four bytes after it and a
        /// terminating '?', but writes '0' for each byte in between; anything after the '?' is
        /// dropped. Example: ';4111=2512101?' becomes ';4111=2512000?'. Data with no '=' is copied
        /// unchanged.
        /// </summary>
        public static SafeByteArray ObscureTrack2Data(SafeByteArray track2Data) {
            if (track2Data == null) return null;

            SafeByteArray retval = new SafeByteArray();

            for (int offset = 0; offset < track2Data.Length; ++offset) {
                byte val = track2Data[offset];

                retval.Add(val);

                if (val == TRACK2_FS) {
                    ++offset;
                    for (int i = 0; i < 4 && offset < track2Data.Length; ++offset, ++i) {
                        val = track2Data[offset];
                        retval.Add(val);
                    }

                    for (; offset < track2Data.Length; ++offset) {
                        val = track2Data[offset];

                        if (val == TRACK2_ES) {
                            retval.Add(val);
                            break;
                        }

                        retval.Add((byte)'0');
                    }

                    break;
                }
            }

            return retval;
        }

        /// <summary>
        /// True for '0' through '?', which covers the digits plus ':', ';', '&lt;', '=', '&gt;' and
        /// '?'.
        /// </summary>
        static private Boolean IsValidTrack2Char(byte digit) {
            return (digit >= '0' && digit <= '?');
        }

        static private Boolean IsValidTrack2Digit(byte digit) {
            return (digit >= '0' && digit <= '9');
        }

        /// <summary>
        /// This routine will copy MSR track data to a SafeByteArray and zeros
        /// out the passed in array so no track data remains in memory.
        /// </summary>
        /// <param name="data">MSR data to copy(will be zeroed)</param>
        /// <returns>MSRTrackData or null</returns>
        public static SafeByteArray CopyMsrTrackData(byte[] data) {
            SafeByteArray csbTrackData = null;

            if (data == null)
                return csbTrackData;
            if (data.Length == 0)
                return csbTrackData;

            // Drop the trailing zero bytes at the end of the buffer.
            byte[] arrNonNullBytes = data;
            // TakeWhile keeps a byte while any nonzero byte remains at or after its index, so only
            // trailing zeros go and zeros in the middle stay. Example: {0x3B, 0, 0x31, 0, 0}
            // becomes {0x3B, 0, 0x31}. An all-zero buffer gives an empty SafeByteArray, not null.
            arrNonNullBytes =
                data.TakeWhile(
                    (v, index) => data.Skip(index).Any(w => w != 0)).ToArray();

            // Zero out the track data so no remaining data exists in memory
            for (int i = 0; i < data.Length; i++)
                data[i] = 0;

            csbTrackData = new SafeByteArray();
            // The temporary array is zeroed byte by byte as it is copied, so the copy does not
            // keep the track bytes either.
            for (int i = 0; i < arrNonNullBytes.Length; i++) {
                csbTrackData.Add(arrNonNullBytes[i]);
                arrNonNullBytes[i] = 0;
            }

            return csbTrackData;
        }

        /// <summary>
        /// Builds a KeySerialNumber from ksnKey with KSNDescriptor, derives a key from it with
        /// BDKKey and wraps the result in a HexKey. A null or empty ksnKey, or any exception while
        /// deriving, gives null.
        /// </summary>
        public static HexKey GenerateHexKey(string ksnKey) {
            HexKey hexKey = null;
            if (!String.IsNullOrEmpty(ksnKey)) {
                try {
                    hexKey = new HexKey(DerivedKey.calculateDerivedKey(new KeySerialNumber(ksnKey, KSNDescriptor), BDKKey));
                }
                catch {
                }
            }
            return hexKey;
        }


        /// <summary>
        /// Decrypts data with Triple DES in CBC mode under hexKey and converts the result through
        /// Utility.ConvertStringFromBinaryByteEncodedString. A null key, or null or empty data,
        /// gives null; exceptions from the decryption are not caught here.
        /// </summary>
        public static string DecryptData(HexKey hexKey, string data, byte track) {
            string decrypted = null;
            if (hexKey != null) {
                if (!String.IsNullOrEmpty(data)) {
                    decrypted = Utility.ConvertStringFromBinaryByteEncodedString(TripleDES.TripleDESDecrypt(hexKey, data, System.Security.Cryptography.CipherMode.CBC));
                }
            }
            return decrypted;
        }

    }
}
