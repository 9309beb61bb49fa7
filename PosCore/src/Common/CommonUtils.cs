/*
 * Static helpers used across the POS core: fixed numeric limits per NumberRange, XAML TextBlock
 * and CheckBox markup appended to a caller's StringBuilder, hex text of bytes, short name
 * formatting, and matching a card account number to a tender media by its preambles.
 * MatchCcPreamble strips the account number down to digits, then tests each preamble of each
 * tender media in list order with PreambleIsValid and ComparePreamble, and returns the first
 * match. The methods keep no state, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore.DbRecords;
using SimphonyUtilities.Formatting;

namespace Elmetor.PosCore.Common
{
    public class CommonUtils
    {
        ///<summary>
        ///Return the min and max value for other number range
        ///</summary>
        public static void GetRange(NumberRange rangeType, out long min, out long max)
        {
            // An unlisted NumberRange value leaves both limits at 0.
            min = 0;
            max = 0;

            switch (rangeType)
            {
                case NumberRange.ObjectNumber:
                    min = 1;
                    max = 999999999;
                    break;
                case NumberRange.EmployeeID:
                    min = 1;
                    // Ten nines, like the fourteen-digit barcode limit, exceed the int range, so
                    // all limits are returned as long.
                    max = 9999999999;
                    break;
                case NumberRange.AssignEmployeeID:
                    min = 0;
                    max = 9999999999;
                    break;
                case NumberRange.CheckNumber:
                    min = 1;
                    max = 999999999;
                    break;
                case NumberRange.ItemCount:
                    min = 1;
                    max = 9999;
                    break;
                case NumberRange.ForSplit:
                    min = 1;
                    max = 99;
                    break;
                case NumberRange.TableNumber:
                    min = 1;
                    max = 9999;
                    break;
                case NumberRange.Quantity:
                    min = 1;
                    max = 9999;
                    break;
                case NumberRange.GuestCount:
                    min = 0;
                    max = 9999;
                    break;
                case NumberRange.Barcode:
                    min = 1;
                    max = 99999999999999;
                    break;
                default:
                    break;
            };
        }

        public static void AddFont(string fontFileName)
        {
            return;
        }

        public static void CreateCell(StringBuilder sb, object content, double width, double fontSize, double scale, bool canWrap)
        {
            sb.Append("    <TextBlock Text='");
            // String content is XML-encoded because it goes inside a quoted attribute; any other
            // object is appended through its ToString without encoding.
            if (content is string)
            {
                var text = XmlFormatting.EncodeData((string)content);
                sb.Append(text);
            }
            else
            {
                sb.Append(content);
            }
            sb.Append("' Width='");
            // Width is divided by scale and truncated, e.g. 200 at scale 1.5 gives 133; the font
            // size below stays fractional.
            sb.Append((int)(width / scale));
            sb.Append("' ");
            if (canWrap)
            {
                sb.Append("TextWrapping='Wrap' ");
            }

            sb.Append("FontSize='");
            sb.Append(fontSize / scale);
            sb.Append("' ");
            sb.AppendLine("Padding='1,3,0,3' />");
        }

        public static void CreateCheckBoxCell(StringBuilder sb, double width, double fontSize, double scale, bool checkedState)
        {
            sb.Append("    <CheckBox Name='CheckBoxTraining' IsChecked='");
            sb.Append(checkedState);
            sb.Append("' Width='");
            // Unlike CreateCell, the width is not truncated, so it may be written with a
            // fractional part.
            sb.Append((width / scale));
            sb.Append("' FontSize='");
            sb.Append(fontSize / scale);
            sb.Append("' ");
            sb.AppendLine("Padding='1,3,0,3' />");
        }

        public static DbTenderMedia MatchCcPreamble(SafeByteArray accountNum, List<DbTenderMedia> dtmList)
        {
            // Null or empty input, an account number with no digits, or a null list all give null.
            if (accountNum == null || accountNum.Length < 1)
            {
                return null;
            }
            SafeByteArray numSquish = new SafeByteArray();
            // add only integer digits, ignore connotation (dash-separated numbers may be grouped)
            for (int i = 0; i < accountNum.Length; i++)
            {
                // Each byte is read as a character, so "4111-1111" becomes the digits 41111111 and
                // separators or other symbols drop out.
                if (char.IsDigit((char)accountNum[i]))
                {
                    numSquish.Add(accountNum[i]);
                }
            }
            if (numSquish.Length < 1)
            {
                return null;
            }
            if (dtmList == null)
            {
                return null;
            }
            // Tender media are tried in list order and the first match wins, so list order decides
            // between overlapping preambles.
            foreach (DbTenderMedia dtm in dtmList)
            {
                if (dtm.Preambles == null)
                {
                    continue;
                }
                foreach (DbTmedPreambles dtp in dtm.Preambles) 
                {
                    // A preamble row counts only if its tender media ID is valid and its start
                    // preamble passes PreambleIsValid.
                    if (dtp.TendMedID.Valid && PreambleIsValid(dtp.StartPreamble))
                    {
                        // With no usable end preamble, the start acts as a pattern that must
                        // compare equal, e.g. start "4*" matches 4111... because '*' ends the
                        // comparison.
                        if (!PreambleIsValid(dtp.EndPreamble))
                        {
                            if (ComparePreamble(dtp.StartPreamble, numSquish) == 0)
                            {
                                // A PreambleLength of 0 accepts any number of digits; otherwise
                                // the digit count must equal it.
                                if (dtp.PreambleLength == 0)
                                {
                                    return dtm;
                                }
                                if (numSquish.Length == dtp.PreambleLength)
                                {
                                    return dtm;
                                }
                            }
                        }
                        else if (ComparePreamble(dtp.StartPreamble, numSquish) <= 0 &&
                            ComparePreamble(dtp.EndPreamble, numSquish) >= 0)
                        {
                            // With both preambles valid, the number must sort between them: start
                            // "40", end "49" and number 4512 compare as -1 and +1, so it matches.
                            if (dtp.PreambleLength == 0 || numSquish.Length == dtp.PreambleLength)
                            {
                                return dtm;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Valid means non-empty, not starting with whitespace, and made only of digits, '*' and
        /// '?' up to the first whitespace; anything after that whitespace is not checked.
        /// </summary>
        private static bool PreambleIsValid(string preamble)
        {
            if (StringUtils.IsEmpty(preamble))
            {
                return false;
            }

            for (int i = 0; i < preamble.Length; i++)
            {
                if (char.IsWhiteSpace(preamble[i]))
                {
                    if (i == 0)
                    {
                        return false;
                    }
                    // Text after an inner space is ignored here, just as ComparePreamble treats
                    // the space as the end of the pattern.
                    break;
                }

                if (!char.IsDigit(preamble[i])  && preamble[i] != '*' && preamble[i] != '?')
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Lexically compare the preamble with the account number
        /// </summary>
        /// <param name="preamble"></param>
        /// <param name="accountNum"></param>
        /// <returns>
        /// Lexical comparison:
        /// preamble "shorter": -1
        /// identical: 0
        /// preamble "longer": +1
        /// </returns>
        private static int ComparePreamble(string preamble, SafeByteArray accountNum)
        {
            // Characters are compared with the account bytes by numeric code, so digits compare in
            // their usual order.
            for (int i = 0; i < preamble.Length; i++)
            {
                char presym = preamble[i];

                // Whitespace and '*' end the pattern and count as equal, whatever digits remain in
                // the number.
                if (char.IsWhiteSpace(presym))
                {
                    return 0;
                }
                if (presym == '*')
                {
                    return 0;
                }
                // A number shorter than the pattern counts as smaller, so the preamble sorts after
                // it.
                if (i >= accountNum.Length)
                {
                    return 1;
                }

                // '?' matches any single digit; the first differing character decides the order.
                if (presym != '?' && presym != accountNum[i])
                {
                    if (presym > accountNum[i])
                    {
                        return 1;
                    }
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Every slot gets its own new T, so for reference types no element is left null; length 0
        /// gives an empty array.
        /// </summary>
        public static T[] CreateArrayAndInitialize<T>(int length) where T: new()       
        {
            T[] ret = new T[length];
            for (int i = 0; i < length; i++)
            {
                ret[i] = new T();
            }
            return ret;
        }

        public static string ByteArrayToString(byte[] ba, int length)
        {
            // Writes the first length bytes as lowercase two-digit hex, e.g. 0x0A, 0xFF gives
            // "0aff"; a length above ba.Length throws.
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            for (int i = 0; i < length; i++)
            {
                hex.AppendFormat("{0:x2}", ba[i]);
            }
            return hex.ToString();
        }
        /// <summary>
        /// Format a name in the smallest space possible
        /// </summary>
        /// <param name="firstName">The first name</param>
        /// <param name="lastName">The last name</param>
        /// <param name="maxLength">The maximum length of the result</param>
        /// <returns></returns>
        public static string FormatName(string firstName, string lastName, int maxLength)
        {
            //convert null names to empty ones
            firstName = string.IsNullOrEmpty(firstName) ? string.Empty : firstName;
            lastName = string.IsNullOrEmpty(lastName) ? string.Empty : lastName;

            //if the max length is 0, or both names empty, just return empty
            if (maxLength <= 0 || (string.IsNullOrEmpty(firstName) && string.IsNullOrEmpty(lastName)))
            {
                return string.Empty;
            }

            //first try "lastname, firstname"
            string result = string.Format("{0}, {1}", lastName, firstName);
            // Example with Smith, John and maxLength 8: "Smith, John" has 11 characters, so the
            // next form is tried.
            if (result.Length <= maxLength)
            {
                return result;
            }

            //if too long try "lastname, F"
            result = string.Format("{0}, {1}", lastName, firstName.Length > 0 ? firstName.Substring(0, 1) : string.Empty);
            // The same example gives "Smith, J", 8 characters, which fits. With no first name the
            // result ends in ", ".
            if (result.Length <= maxLength)
            {
                return result;
            }

            //last try "Lastn, F"
            result = string.Format("{0}, {1}", lastName.Substring(0, Math.Max(0, maxLength - (firstName.Length > 0 ? 3 : 2))), firstName.Length > 0 ? firstName.Substring(0, 1) : string.Empty);
            // The last name is cut to leave room for ", F": with maxLength 6 it becomes "Smi, J";
            // without a first name only two characters are reserved.
            return result;
        }
    }
}
