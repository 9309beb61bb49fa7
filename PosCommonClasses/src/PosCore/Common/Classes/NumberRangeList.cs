/*
 * Answers whether a number falls inside a comma-separated list of inclusive ranges such as '1-5,
 * 8, 10 - 12'. The first Contains call parses the text into a list of Start/End pairs, and every
 * lookup then scans that list in order. Parsing throws on malformed input, and Contains turns that
 * into false.
 */
using System;
using System.Collections.Generic;

namespace Elmetor.PosCore.Common.Classes {
    public class NumberRangeList {
        private string m_RangeText;

        private class Range {
            public long Start;
            public long End;
        }

        private List<Range> m_Ranges;

        public NumberRangeList(string rangeText) {
            // Null text is treated as empty, which parses to no ranges, so Contains always returns
            // false.
            m_RangeText = rangeText ?? "";
        }

        /// <summary>
        /// Any parse error makes every lookup false, and the list is rebuilt on the next call
        /// because the partial list is cleared.
        /// </summary>
        public bool Contains(long number) {
            try {
                if (null == m_Ranges) {
                    Parse();
                }

                // Ranges may overlap or repeat; the first one holding the number ends the scan.
                // Example: for '1-5, 8', 4 and 8 are found but 6 is not.
                foreach (Range range in m_Ranges) {
                    if (number >= range.Start && number <= range.End) {
                        return true;
                    }
                }

                return false;
            }
            catch (Exception) {
                m_Ranges = null;
                return false;
            }
        }

        private void Parse() {
            m_Ranges = new List<Range>();

            int nIndex = 0;
            nIndex = SkipWS(m_RangeText, nIndex);
            if (nIndex >= m_RangeText.Length) {
                return;
            }

            while (true) {
                int nStart;
                nIndex = ParseInt(m_RangeText, nIndex, out nStart);
                nIndex = SkipWS(m_RangeText, nIndex);
                int nEnd;
                if (nIndex < m_RangeText.Length && m_RangeText[nIndex] == '-') {
                    nIndex = ParseInt(m_RangeText, nIndex + 1, out nEnd);
                    // A reversed range such as '5-3' throws instead of being swapped.
                    if (nEnd < nStart) {
                        throw new ApplicationException("Invalid range'");
                    }
                }
                else {
                    nEnd = nStart;
                }

                m_Ranges.Add(new Range { Start = nStart, End = nEnd });

                nIndex = SkipWS(m_RangeText, nIndex);
                // Whitespace after the last number ends parsing, but a trailing comma makes
                // ParseInt reach the end and throw.
                if (nIndex >= m_RangeText.Length) break;

                // Next range needs comma
                if (m_RangeText[nIndex] != ',') {
                    throw new ApplicationException("Unexpected character at " + (nIndex + 1) + " " ?? "");
                } else {
                    ++nIndex;
                }
            }
        }

        /// <summary>
        /// Reads a run of digits after optional whitespace. There is no sign, so a leading '-'
        /// throws, and int.Parse throws OverflowException for values past int.MaxValue; Contains
        /// catches both like any other parse error.
        /// </summary>
        private int ParseInt(string text, int index, out int returnValue) {
            string retval = "";
            index = SkipWS(text, index);
            if (index >= text.Length) {
                throw new ApplicationException("Unexpected end of line");
            }

            if (!Char.IsDigit(text[index])) {
                throw new ApplicationException("Unexpected digit at " + (index + 1));
            }

            while (index < text.Length && Char.IsDigit(text[index])) {
                retval += text[index++].ToString();
            }

            returnValue = int.Parse(retval);

            return index;
        }

        private int SkipWS(string sText, int nIndex) {
            while (nIndex < sText.Length && Char.IsWhiteSpace(sText[nIndex])) {
                ++nIndex;
            }
            return nIndex;
        }
    }
}
