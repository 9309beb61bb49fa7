/*
 * Stores name/value pairs in a Hashtable, fills it by parsing a delimited string such as
 * "a=1|b=2", and writes it back out in the same form. Typed getters parse the stored text on each
 * call and return a default when the name is absent.
 */
namespace Elmetor.PosCore.Common
{
    using System;
    using System.Collections;
    using System.Linq;
    using System.Text;

    /// <remarks>
    /// Used to replace some configuration settings stored in App.Config.
    /// A string is assigned to a settings field and then parsed using this class.
    /// </remarks>

    internal class NameValueConfigurationString
    {
        /// <summary>
        /// Both separators are public fields, so callers can change them before Parse or Format.
        /// </summary>
        public char FieldsSeparator = '|';
        public char PairSeparator = '=';

        private Hashtable m_Data = new Hashtable();

        public void Parse(string text)
        {
            // Parse adds to the data already held: it does not clear it, and a repeated name keeps
            // its last value.
            foreach (string field in text.Split(FieldsSeparator))
            {
                var pair = field.Split(PairSeparator);
                // A field with no '=' or with more than one, such as "x" or "x=1=2", is skipped.
                if (pair.Length == 2)
                {
                    m_Data[pair[0]] = pair[1];
                }
            }
        }

        /// <summary>
        /// Pair order follows Hashtable enumeration, not insertion order, so the text can differ
        /// from what was parsed.
        /// </summary>
        public string Format()
        {
            var sb = new StringBuilder();
            foreach (string name in m_Data.Keys)
            {
                var value = m_Data[name].ToString();
                if (sb.Length > 0)
                {
                    sb.Append(FieldsSeparator);
                }
                sb.Append(name);
                sb.Append(PairSeparator);
                sb.Append(value);
            }
            return sb.ToString();
        }

        public Int64 GetInt64(string name, Int64 dflt)
        {
            if (m_Data.ContainsKey(name))
            {
                // Throws if the stored text is not a valid number; only a missing name yields the
                // default.
                return Int64.Parse((string)m_Data[name]);
            }
            return dflt;
        }

        public Int64 GetInt64(string name)
        {
            if (m_Data.ContainsKey(name))
            {
                return Int64.Parse((string)m_Data[name]);
            }
            return 0;
        }

        public int GetInt32(string name)
        {
            if (m_Data.ContainsKey(name))
            {
                // The getters cast the stored value to string, so they expect string values, as
                // Parse stores them.
                return Int32.Parse((string)m_Data[name]);
            }
            return 0;
        }

        public short GetInt16(string name)
        {
            if (m_Data.ContainsKey(name))
            {
                return Int16.Parse((string)m_Data[name]);
            }
            return 0;
        }

        public decimal GetDecimal(string name)
        {
            if (m_Data.ContainsKey(name))
            {
                // decimal.Parse uses the current culture's number format.
                return decimal.Parse((string)m_Data[name]);
            }
            return 0;
        }

        public string GetString(string name)
        {
            if (m_Data.ContainsKey(name))
            {
                return (string)m_Data[name];
            }
            // An absent name returns an empty string.
            return "";
        }

        public void Clear()
        {
            m_Data.Clear();
        }

        /// <summary>
        /// Unlike Parse, this accepts any object; Format writes it through ToString.
        /// </summary>
        public void Add(string name, object val)
        {
            m_Data[name] = val;
        }
    }
}
