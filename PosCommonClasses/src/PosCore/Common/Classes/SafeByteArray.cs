using System;
using System.Text;

namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// A growable byte buffer for card data. Reading past the end gives 0, and Clear zeroes the
    /// bytes it held so no card data stays in memory.
    /// </summary>
    public class SafeByteArray
    {
        private byte[] _bytes = new byte[16];
        private int _length;

        public SafeByteArray()
        {
        }

        public SafeByteArray(string value)
        {
            FromString(value);
        }

        public int Length { get { return _length; } }

        public byte this[int index]
        {
            get { return index >= 0 && index < _length ? _bytes[index] : (byte)0; }
        }

        public byte Get(int index)
        {
            return this[index];
        }

        public void Add(byte value)
        {
            if (_length == _bytes.Length)
            {
                byte[] bigger = new byte[_bytes.Length * 2];
                Array.Copy(_bytes, bigger, _length);
                Array.Clear(_bytes, 0, _bytes.Length);
                _bytes = bigger;
            }
            _bytes[_length++] = value;
        }

        public void Clear()
        {
            Array.Clear(_bytes, 0, _bytes.Length);
            _length = 0;
        }

        /// <summary>
        /// Replaces the contents with the characters of value, one byte each; false (and empty)
        /// when value is null or holds a character above 0xFF.
        /// </summary>
        public bool FromString(string value)
        {
            Clear();
            if (value == null)
                return false;
            foreach (char c in value)
            {
                if (c > 0xFF)
                {
                    Clear();
                    return false;
                }
                Add((byte)c);
            }
            return true;
        }

        /// <summary>
        /// The text with every character but the last visibleCount replaced by mask.
        /// </summary>
        public string ToMaskedString(char mask, int visibleCount)
        {
            StringBuilder sb = new StringBuilder(_length);
            for (int i = 0; i < _length; i++)
                sb.Append(i < _length - visibleCount ? mask : (char)_bytes[i]);
            return sb.ToString();
        }

        public static bool Compare(SafeByteArray a, SafeByteArray b)
        {
            if (a.Length != b.Length)
                return false;
            for (int i = 0; i < a.Length; i++)
                if (a[i] != b[i])
                    return false;
            return true;
        }
    }
}
