// Stand-in for the vendor platform's portability layer: the desktop .NET implementation of parsing, text, file and XAML helpers.
using System;
using System.IO;
using System.Text;

namespace Elmetor.Portability
{
    public class Framework
    {
        private static readonly Framework _current = new Framework();

        /// <summary>The implementation for the running platform.</summary>
        public static Framework Current { get { return _current; } }

        public bool TryParse(string s, out decimal value) { return decimal.TryParse(s, out value); }
        public bool TryParse(string s, out int value) { return int.TryParse(s, out value); }
        public bool TryParse(string s, out long value) { return long.TryParse(s, out value); }
        public bool TryParse(string s, out short value) { return short.TryParse(s, out value); }
        public bool TryParse(string s, out bool value) { return bool.TryParse(s, out value); }
        public bool TryParse(string s, out double value) { return double.TryParse(s, out value); }

        public decimal Ceiling(decimal d) { return Math.Ceiling(d); }

        public bool Contains(string s, string value) { return s.Contains(value); }

        public string GetUnicodeString(byte[] blob) { return Encoding.Unicode.GetString(blob); }

        public string GetASCIIString(byte[] blob) { return Encoding.ASCII.GetString(blob); }

        public Array GetEnumValues(Type enumType) { return Enum.GetValues(enumType); }

        public string ReadAllFileText(string path) { return File.ReadAllText(path); }

        public void WriteAllText(string path, string contents) { File.WriteAllText(path, contents); }

        /// <summary>Builds the object tree the XAML text describes.</summary>
        public object LoadXamlFromString(string xaml) { return System.Xaml.XamlServices.Parse(xaml); }
    }
}
