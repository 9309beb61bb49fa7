using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Elmetor.PosCore.Common
{
    /// <summary>
    /// String utility class.
    /// </summary>
    public class StringUtils
    {
        public static bool IsEmpty(string s)
        {
            // String is empty if null or zero length
            return s == null || s.Length <= 0;
        }

        public static bool IsBlank(string s)
        {
            // healthy string may be null, zero-length or all blanks
            if (IsEmpty(s))
                return true;

            // blank must consist only of whitespace or null chars
            for (int i = 0; i < s.Length; ++i)
                if (!char.IsWhiteSpace(s[i]) && s[i] != 0)
                    return false;

            return true;
        }

        public static string BlankIfNull(string s)
        {
            return s ?? String.Empty;
        }

        public static bool IsEntirelyNumeric(string s)
        {
            // String consisting only of digits is an identifier
            if (IsBlank(s))
                return true;

            for (int i = 0; i < s.Length; ++i)
                if (!char.IsDigit(s[i]))
                    return false;

            return true;
        }

        /// <summary>
        /// Widths are print columns: 1 for Latin, Thai base letters, Arabic and Hebrew, 0 for Thai
        /// marks that stack on the previous letter, and 2 for everything else, including control
        /// characters below 0x20.
        /// </summary>
        public static int GetPrintLength(char c)
        {
            int nPrintLength = 0;

            // ASCII
            if (c >= 0x20 && c <= 0x7F)
            {
                nPrintLength = 1;
            }

            // ISO-Latin-1
            else if (c >= 0x80 && c <= 0xFF)
            {
                nPrintLength = 1;
            }

            // Euro
            else if (c == '\u20AC')
            {
                nPrintLength = 1;
            }

            // Thai characters
            else if (IsThaiChar(c))
            {
                // Combining Thai marks take no column of their own.
                if (IsThaiVowelChar(c))
                {
                    nPrintLength = 0;
                }
                else
                {
                    nPrintLength = 1;
                }
            }
            // Arabic 
            else if (IsArabicChar(c) || IsHebrewChar(c))
            {
                nPrintLength = 1;
            }

            // assume double width base2
            else
            {
                nPrintLength = 2;
            }

            return nPrintLength;
        }

        // Counts the Thai vowels in the string.
        public static int GetNumberOfThaiVowels(string text)
        {
            int count = 0;

            if (StringUtils.HasThaiCharacters(text))
            {
                for (int i = 0; i < text.Length; i++)
                {
                    if (StringUtils.IsThaiVowelChar(text[i]))
                    {
                        count++;
                    }
                }
            }

            return count;
        }

        internal static bool HasThaiCharacters(string text)
        {
            if (text == null)
            {
                return false;
            }

            // The regex is built on every call.
            Regex thaiCharacterStart = new Regex(@"[\u0E00-\u0E7F]");

            return thaiCharacterStart.IsMatch(text);
        }

        /// <summary>
        /// Determines if the char c is a Thai character.
        /// </summary>
        /// <seealso cref="http://www.htmlhelp.com/reference/charset/"></seealso>
        public static bool IsThaiChar(char c)
        {
            return (c >= '\u0E00' && c <= '\u0E7F');
        }

        /// <summary>
        /// Determines if the char c is a Thai Vowel character.
        /// </summary>
        /// <seealso cref="http://www.htmlhelp.com/reference/charset/"></seealso>
        public static bool IsThaiVowelChar(char c)
        {
            return (c == '\u0E31')
                || (c >= '\u0E34' && c <= '\u0E3A')
                || (c >= '\u0E47' && c <= '\u0E4E');
        }

        /// <summary>
        /// Determines if the char c is an Arabic character.
        /// </summary>
        /// <seealso cref="http://www.htmlhelp.com/reference/charset/"></seealso>
        public static bool IsArabicChar(char c)
        {
            return (c >= '\u0600' && c <= '\u06FF')
                || (c >= '\u0750' && c <= '\u077F')
                || (c >= '\uFB50' && c <= '\uFC3F')
                || (c >= '\uFE70' && c <= '\uFEFC');
        }

        /// <summary>
        /// Determines if the char c is an Hebrow character.
        /// </summary>
        /// <seealso cref="http://www.htmlhelp.com/reference/charset/"></seealso>
        public static bool IsHebrewChar(char c)
        {
            return (c >= '\u0590' && c <= '\u05FF')
                || (c >= '\uFB1D' && c <= '\uFB4F');
        }

        /// <summary>
        /// Determines if the string has any Hebrew characters.
        /// </summary>
        /// <seealso cref="http://www.htmlhelp.com/reference/charset/"></seealso>
        public static bool HasHebrewCharacters(string text)
         {
             if (text == null)
             {
                 return false;
             }

             Regex twoByteCharacter = new Regex(@"[\u0590-\u05FF]"); // Hebrew characters
             Regex combineChar = new Regex(@"[\uFB1D-\uFB4F]");      // Hebrew presentation forms.

             return twoByteCharacter.IsMatch(text) || combineChar.IsMatch(text);
         }

         /// <summary> Reverse word character by character. </summary>
         /// <param name="str"> String to reverse. </param>
         /// <returns> Reversed string. </returns>
        public static string ReverseWord(string str)
        {
            char[] charArray = str.ToCharArray();
            Array.Reverse(charArray);
            return new string(charArray);
        }

        /// <summary>
        /// Determines how many print positions will be consumed by a Unicode string
        /// </summary>
        /// <param name="s">String to examine</param>
        /// <returns>Print length</returns>
        public static int GetPrintLength(string s)
        {
            int nPrintLength = 0;

            if ((s == null) || (s == string.Empty))
            {
                return nPrintLength;
            }

            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];

                // get the individual char length and add it to the total
                nPrintLength += StringUtils.GetPrintLength(c);
            }

            return nPrintLength;
        }

        /// <summary>
        /// Determines how many print positions will be consumed by a Unicode string
        /// </summary>
        /// <param name="sb">String to examine</param>
        /// <returns>Print length</returns>
        public static int GetPrintLength(StringBuilder sb)
        {
            int nPrintLength = 0;

            for (int i = 0; i < sb.Length; i++)
            {
                char c = sb[i];

                // get the individual char length and add it to the total
                nPrintLength += StringUtils.GetPrintLength(c);
            }


            return nPrintLength;

        }

        /// <summary>
        /// Determines how many print positions will be consumed by a Unicode double-wide string
        /// </summary>
        /// <param name="s">String to examine</param>
        /// <param name="alignmentIssue">Whether 'stretched' char will need an extra space</param>
        /// <returns>Print length</returns>
        public static int GetImpactPrinterDoubleWidePrintLength(StringBuilder s, ref bool alignmentIssue)
        {
            return GetImpactPrinterDoubleWidePrintLength(s.ToString(), ref alignmentIssue);
        }

        /// <summary>
        /// Determines how many print positions will be consumed by a Unicode double-wide string
        /// </summary>
        /// <param name="s">String to examine</param>
        /// <param name="alignmentIssue">Whether 'stretched' char will need an extra space</param>
        /// <returns>Print length</returns>
        /// <seealso cref="http://ms-help://MS.VSCC.v90/MS.MSDN.v90/MS.NETDEVFX.v30.en/dnclinic5/html/aa93220f-dcc4-47c7-881f-760600c030c0.htm"/>
        public static int GetImpactPrinterDoubleWidePrintLength(string s, ref bool alignmentIssue)
        {
            int PrintLength = 0;

            if (s == null || s == string.Empty)
            {
                return PrintLength;
            }

            for (int i = 0; i < s.Length; ++i)
            {
                char c = s[i];

                // Since all characters are double-high, the total printable
                // width will be double if any chars are single width.
                PrintLength += 1 + StringUtils.GetPrintLength(c);
            }

            // An odd half-column count means the last character overhangs, which the caller has to
            // pad.
            alignmentIssue = PrintLength % 2 == 1;

            // Also correct for stretched-character alignment issue
            PrintLength = (PrintLength + 1) >> 1;

            return PrintLength;
        }

        /// <summary>
        /// Returns a substring of s, with the arguments specifying start index, and the
        /// print range. For example, <c>GetPrintSubstring("hello", 0, 2, false, out subStrLen);</c>
        /// would return <c>"he"</c>. <c>GetPrintSubstring("Łódź", 1, 2, false, out subStrLen);</c>
        /// would return <c>"ód"</c>, which has a print range of 2.
        /// </summary>
        /// <param name="s">String to slice.</param>
        /// <param name="startIndex">Index at which to start substring.</param>
        /// <param name="printLength">Number of print positions in substring.</param>
        /// <param name="doubleWideImpactPrinting">Whether to measure print length using stretched-character model.</param>
        /// <param name="subStrLen">Number of characters of s consumed by returned substring.</param>
        public static string GetPrintSubstring(string s, int startIndex, int printLength, bool doubleWideImpactPrinting, out int subStrLen)
        {
            if (doubleWideImpactPrinting)
                printLength <<= 1;
            subStrLen = 0;
            string substr = string.Empty;

            if ((s == null) || (s == string.Empty) || (startIndex >= s.Length) || printLength == 0)
            {
                return substr;
            }

            int nLength = 0;

            int i = startIndex;
            for (; i < s.Length; ++i)
            {
                char c = s[i];
                nLength += StringUtils.GetPrintLength(c);

                if (doubleWideImpactPrinting)
                    nLength++;

                // The character that would exceed the budget is excluded; a double-wide character
                // that does not fit is left whole for the next slice.
                if (nLength > printLength)
                {
                    break;
                }
            }

            subStrLen = i - startIndex;
            substr = s.Substring(startIndex, subStrLen);

            return substr;
        }

        /// <summary>
        /// Returns a value surroundered with the given pad character first and then
        /// last to center it up to the represented width.
        /// </summary>
        /// <param name="value">The string to center.</param>
        /// <param name="width">The width, if value is less than the width, then the value will be returned as is</param>
        /// <param name="padChar">Used for padding to the left and to the right of the value</param>
        public static string Center(string value, int width, char padChar)
        {
            // if there is no value, then simply return spaces.
            if (value == null)
                return new string(padChar, width);

            int diff = width - value.Length;

            // if the width is smaller than the length of the string, then just return the
            // value as is.
            if (diff < 0)
                return value.Substring(0, width);

            // now we need to find the left and right padding.
            int left = diff / 2;
            StringBuilder sb = new StringBuilder(width);
            sb.Append(padChar,left);
            sb.Append(value);
            // An odd remainder puts the extra pad character on the right: "ab" at width 5 gives
            // one pad left, two right.
            sb.Append(padChar, diff - left);

            // return the final result.
            return sb.ToString();
        }


        /// <summary>
        /// Converts the given string to title case, as in beginning of each word being
        /// uppercased.
        /// </summary>
        /// <param name="s">String to be converted</param>
        public static string ToTitleCase(string s)
        {
            // if the given string is a blank string, then return it as is.
            if (IsBlank(s))
                return s;

            // start by creating a string builder so that we can manipulate the string
            StringBuilder sb = new StringBuilder(s);

            // All strings begin with a capital letter.
            sb[0] = Char.ToUpper(sb[0]);

            // Letters after the first in each word are lowered, so "McDONALD" becomes "Mcdonald".
            for (int i = 1; i < s.Length; i++)
            {
                // if the previous index is a whitespace, then we upper case this character
                if (Char.IsWhiteSpace(s[i-1]))
                {
                    sb[i] = Char.ToUpper(sb[i]);
                }
                else
                {
                    // otherwise we want this character in lower case.
                    sb[i] = Char.ToLower(sb[i]);
                }
            }

            // return the conversion
            return sb.ToString();
        }

        /// <summary>
        /// Returns a slice of the passed string that is size characters from the back of the string. 
        /// if the string length is shorter than the size parameter then returns the string as is.
        /// </summary>
        public static string TruncateFront(string s, int size)
        {
            // if the given string is empty, or the length is shorter than the size balance, then return
            // the string as is.
            if (IsBlank(s) || s.Length <= size)
                return s;
           
            // return the slice of the back of the string.
            return s.Substring(s.Length - size);
        }

        /// <summary>
        /// Returns a slice of the passed string that is size characters from the front of the string. 
        /// if the string length is shorter than the size parameter, then the string is returned as is.
        /// </summary>
        public static string TruncateBack(string s, int size)
        {
            // if the given string is empty, or the length is shorter than the size balance, then return
            // the string as is.
            if (IsBlank(s) || s.Length <= size)
                return s;

            // return the slice of the front of the string.
            return s.Substring(0, size);
        }

        /// <summary>
        /// Returns a slice of the passed string that is size characters from the front of the string, truncating
        /// from the left side of the string if there is too many characters. If the size is larger than the original
        /// string length, then the string is padded with the given padding character on the left hand side sufficiently
        /// to reach the size specified.
        /// </summary>
        /// <param name="s">String to be to be truncated or padded on the left.</param>
        /// <param name="size">Final size of the returned string.</param>
        /// <param name="paddingchar">Character to use for padding when s is smaller than size.</param>
        /// <returns>String that is padded with spaces on the left or truncated from the left.</returns>
        public static string TruncateFront(string s, int size, char paddingchar)
        {
            // pad the string to the total size.
            s = s.PadLeft(size, paddingchar);

            // now see if we need to truncate the front.
            return TruncateFront(s, size);
        }

        /// <summary>
        /// Returns a slice of the passed string that is size of the back of the string, truncating
        /// from the right side of the string if there is too many characters. If the size is larger than the original
        /// string length, then the string is padded with the given padding character on the right hand side sufficiently 
        /// to reach the size specified.
        /// </summary>
        /// <param name="s">String to be to be truncated or padded on the right.</param>
        /// <param name="size">Final size of the returned string.</param>
        /// <param name="paddingchar">Character to use for padding when s is smaller than size.</param>
        /// <returns>String that is padded with spaces on the right or truncated from the right.</returns>
        public static string TruncateBack(string s, int size, char paddingchar)
        {
            // pad the string to the total size.
            s = s.PadRight(size, paddingchar);

            // now see if we need to maintain the back of the string.
            return TruncateBack(s, size);
        }

        /// <summary>
        /// Return an array of ints from a delimited string.
        /// </summary>
        public static int[] StringToIntArray(string text, char separator)
        {
            List<int> ints = StringToIntList(text, separator);
            return ints.ToArray();
        }

        /// <summary>
        /// Return an List of ints from a string like "5|0|13"
        /// </summary>
        /// <param name="text">delimited text</param>
        /// <param name="separator">delimiter</param>
        /// <returns>List of ints</returns>
        public static List<int> StringToIntList(string text, char separator)
        {
            List<int> ints = new List<int>();
            if (!string.IsNullOrEmpty(text))
            {
                foreach (string numText in text.Split(separator))
                {
                    // Empty fields from doubled separators are skipped, and fields that fail
                    // int.Parse are dropped without notice.
                    if (numText.Length > 0)
                    {
                        try
                        {
                            int num = int.Parse(numText);
                            ints.Add(num);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            return ints;
        }

        public static string IndexesStringToOptionBitString(string indexesString, char separator, int optionBitStringLength)
        {
            if(indexesString == null || optionBitStringLength <= 0)
                new ArgumentOutOfRangeException();

            char[] onOffBits = Enumerable.Repeat('0', optionBitStringLength).ToArray<char>();

            foreach (int index in StringUtils.StringToIntList(indexesString, separator))
                onOffBits[index] = '1';

            return new string(onOffBits);
        }

        public static string OptionBitStringToIndexesString(string optionBitString, char separator)
        {
            if (String.IsNullOrEmpty(optionBitString))
            {
                return string.Empty;
            }

            StringBuilder indexesStr = new StringBuilder();

            for (int i = 0; i < optionBitString.Length; i++)
            {
                if (optionBitString[i] == '1')
                {
                    if (indexesStr.Length > 0)
                    {
                        // Positions of '1' are zero-based: "0101" with '|' gives "1|3".
                        indexesStr.Append(separator);
                    }
                    indexesStr.Append(i.ToString());
                }
            }

            return indexesStr.ToString();
        }

        public static string SafeStringFormat(string strFmt, params object[] param)
        {
            try
            {
                // On failure the arguments are appended after the raw format text separated by
                // spaces rather than substituted.
                return string.Format(strFmt, param);
            }
            catch (ArgumentNullException)
            {
                // This catch handles cases where param is null (or len 0)
                string s = strFmt;

                if (param != null)
                {
                    for (int i = 0; i < param.Length; ++i)
                    {
                        if (param[i] != null)
                        {
                            s = s + " " + param[i].ToString();
                        }

                        else
                        {
                            s = s + " ";
                        }
                    }
                }

                return s;
            }

            catch (FormatException)
            {
                // If an argument is not on the format string,
                // append it on the number fields so far.
                // Leave free number field for the rest of the fields.
                string s = strFmt;

                // A null element is appended as empty text.
                for (int i = 0; i < param.Length; ++i)
                {
                    s = s + " " + param[i];
                }

                return s;
            }
        }


        /// <summary>
        /// Formats the given string with provided args. Also, handles null args gracefully.
        /// The strFrm is passed as reference to support other localizable languages. Though some languages
        /// dont have an indexed string format (Eg:'{' '0' '}'), provision is made to pass strFmt
        /// as reference to support them.
        /// </summary>
        public static string SafeStringFormat(ref string strFmt, params object[] param)
        {
            try
            {
                return string.Format(strFmt, param);
            }
            catch (ArgumentNullException)
            {
                // This catch handles cases where param is null (or len 0)
                string s = strFmt;

                if (param != null)
                {
                    for (int i = 0; i < param.Length; ++i)
                    {
                        if (param[i] != null)
                        {
                            s = s + " " + param[i].ToString();
                        }

                        else
                        {
                            s = s + " ";
                        }
                    }
                }

                return s;
            }

            catch (FormatException)
            {
                // If an argument is not on the format string,
                // append it on the number fields so far.
                // Leave free number field for the rest of the fields.
                string s = strFmt;

                for (int i = 0; i < param.Length; ++i)
                {
                    s = s + " " + param[i];
                }

                return s;
            }
        }
    }
}
