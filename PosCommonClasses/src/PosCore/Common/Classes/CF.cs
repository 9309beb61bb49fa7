/*
 * Static facade that forwards parsing, rounding, string search, byte decoding, enum listing, file
 * text I/O and XAML loading to Framework.Current, so callers do not depend on which platform
 * implementation is installed. The methods add no logic of their own apart from the profiling
 * wrapper around XAML loading. Results, failure behavior and exceptions are whatever
 * Framework.Current produces.
 */
using Elmetor.Portability;
using SimphonyUtilities.Tracking;
using System;
using System.Linq;

namespace Elmetor.PosCore.Common.Classes
{
    public class CF
    {
        #region TryParse

        /// <summary>
        /// The return value, and the contents of value on failure, come straight from
        /// Framework.Current; nothing here checks s first.
        /// </summary>
        public static bool TryParse(string s, out decimal value)
        {
            return Framework.Current.TryParse(s, out value);
        }

        public static bool TryParse(string s, out int value)
        {
            return Framework.Current.TryParse(s, out value);
        }

        public static bool TryParse(string s, out long value)
        {
            return Framework.Current.TryParse(s, out value);
        }

        public static bool TryParse(string s, out short value)
        {
            return Framework.Current.TryParse(s, out value);
        }

        public static bool TryParse(string s, out bool value)
        {
            return Framework.Current.TryParse(s, out value);
        }

        public static bool TryParse(string s, out double value)
        {
            return Framework.Current.TryParse(s, out value);
        }
        public static decimal Ceiling(decimal d)
        {
            return Framework.Current.Ceiling(d);

        }
        public static bool Contains(string s, string value)
        {
            return Framework.Current.Contains(s, value);
        }

        #endregion TryParse


        public static string GetUnicodeString(Byte[] blob)
        {
            return Framework.Current.GetUnicodeString(blob);
        }

        public static string GetASCIIString(Byte[] blob)
        {
            return Framework.Current.GetASCIIString(blob);
        }

        public static Array GetEnumValues(Type enumType)
        {
            return Framework.Current.GetEnumValues(enumType);
        }

        public static string ReadAllFileText(string path)
        {
            return Framework.Current.ReadAllFileText(path);
        }

        public static void WriteAllText(string path, string contents)
        {
            Framework.Current.WriteAllText(path, contents);
        }

        /// <summary>
        /// Times the parse as a "ParseXaml" profiler event tagged with the input length, for
        /// example "1200 chars". The using block ends the event even if parsing throws. A null xaml
        /// throws on xaml.Length before any parsing starts.
        /// </summary>
        public static object LoadXamlFromString(string xaml)
        {
            using (var profiler = new SimphonyUtilities.Tracking.ApplicationProfiler.ApplicationProfilerEvent("ParseXaml", string.Format("{0} chars", xaml.Length)))
            {
                return Framework.Current.LoadXamlFromString(xaml);
            }
        }
    }
}
