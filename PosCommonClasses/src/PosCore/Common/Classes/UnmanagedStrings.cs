using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace Elmetor.PosCore.Common.Classes
{
    // The .NET garbage collector moves things around in the addresses.
    // It may move them to other addresses. For a string class this would
    // make fast comparisons impossible. Storing an unmanaged string in
    // "fixed" memory, i.e. memory that doesn't move, solves this problem.
    //
    // An unmanaged string is nothing more than a pointer to a block
    // of unmanaged memory containing the UTF-16 bytes of the string.

    // Furthermore, it also stores the hash code and length of the string
    // to elide a large number of string comparisons.

    public struct UnmanagedString : IDisposable
    {
        private IntPtr _Ptr;
        private int _StoredSize;
        private int _StoredHash;
        private bool _Disposed;

        public UnmanagedString(string text)
        {
            _Ptr = IntPtr.Zero;
            _StoredSize = 0;
            _StoredHash = 0;
            _Disposed = false;
            // The text is copied into unmanaged memory by the setter. Null or empty text allocates
            // nothing.
            Text = text;
        }

        public string Text
        {
            // Text property returns copy of data.
            get
            {
                // Returns an empty string, never null, when nothing is stored.
                if (_StoredSize == 0 || _Ptr == IntPtr.Zero)
                {
                    return "";
                }
                byte[] outRef = new byte[_StoredSize];
                Marshal.Copy(_Ptr, outRef, 0, outRef.Length);
                // The stored bytes are UTF-16, so _StoredSize is twice the character count. For
                // example, "Abc" takes 6 bytes.
                return Encoding.Unicode.GetString(outRef, 0, outRef.Length);
                
            }

            // Text property set allocates copy of data.
            set
            {
                bool bEmpty = string.IsNullOrEmpty(value);
                // Setting null or empty text on an empty value does nothing. On a value that holds
                // text, it frees the old memory and leaves the value empty.
                if (bEmpty && _StoredSize == 0)
                {
                    return;
                }
                if (_StoredSize > 0)
                {
                    FreeData();
                }
                if (!bEmpty)
                {
                    byte[] inBuf = Encoding.Unicode.GetBytes(value);
                    _StoredSize = inBuf.Length;
                    _Ptr = Marshal.AllocHGlobal(_StoredSize);
                    Marshal.Copy(inBuf, 0, _Ptr, _StoredSize);
                    // The managed string hash is cached so that FindItem can skip most byte
                    // copies. It matches text.GetHashCode only within the same process.
                    _StoredHash = value.GetHashCode();
                }
            }
        }

        public void SetValue(string text)
        {
            Text = text;
        }

        /// <summary>
        /// This is a struct, so calling Dispose on a copy frees memory that other copies still
        /// point to, and _Disposed is set only on that copy.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);            
        }

        private void Dispose(bool disposing)
        {
            if (!_Disposed)
            {
                FreeData();
                _Disposed = true;
            }
        }

        private void FreeData()
        {
            Marshal.FreeHGlobal(_Ptr);
            _Ptr = IntPtr.Zero;
            _StoredSize = 0;
            _StoredHash = 0;
        }

        public override int GetHashCode()
        {
            return _StoredHash;
        }

        public override string ToString()
        {
            // Use point to show which string we're referencing.
            return String.Format("[{0}] hash {1}, size {2}, ptr {3}", Text, _StoredHash, _StoredSize, _Ptr);
        }

        public static void Log(string fmt, params object[] args)
        {
        }
    }

    // Unmanaged string map (dictionary), for fast Enum.ToString retrieval.
    // To minimize risk of managed/unmanaged mixups, possibility of corruption, etc.,
    // the entire dataset is initialized in the constructor.
    public class UnmanagedStringMap<T>
    {
        public int Count
        {
            get
            {
                return _Map.Count;
            }
        }

        /// <summary>
        /// Duplicate keys are not rejected. A lookup finds the earliest one added.
        /// </summary>
        public void Add(string text, T val)
        {
            // We store a unmanaged version of a string with an integer.
            // Because the _Map is created only at initialization, we 
            // can cheat and not call UnmanagedString.Dispose().
            Data data = new Data();
            data.US = new UnmanagedString(text);
            data.Val = val;
            _Map.Add(data);           
        }

        /// <summary>
        /// A linear scan, O(n) per lookup. It throws NullReferenceException if text is null.
        /// </summary>
        public bool TryGetValue(string text, out T val)
        {
            int index = FindItem(text);
            if (index >= 0)
            {
                val = _Map[index].Val;
                return true;
            }
            else
            {
                val = default(T);
                return false;
            }
        }

        /// <summary>
        /// Throws IndexOutOfRangeException, not KeyNotFoundException, when the key is missing.
        /// </summary>
        public T this[string text]
        {
            get
            {
                T val;
                if (!TryGetValue(text, out val))
                {
                    throw new System.IndexOutOfRangeException();
                }
                else
                {
                    return val;
                }
            }
        }

        public bool ContainsKey(string text)
        {
            return (FindItem(text) >= 0);
        }

        public IEnumerable<string> Keys
        {
            get
            {
                for (int i = 0; i < _Map.Count; ++i)
                {
                    Data data = _Map[i];
                    yield return data.US.Text;
                }
            }
        }

        // If text was in map, returns index of text, else -1.
        private int FindItem(string text)
        {
            // Get hash code for input string.
            int textHash = text.GetHashCode();

            for (int i = 0; i < _Map.Count; ++i)
            {
                Data data = _Map[i];
                // Checks the cached hash first and compares the full text only on a hash match.
                if (data.US.GetHashCode() == textHash)
                {
                    data = _Map[i];
                    if (data.US.Text == text)
                    {
                        // Found string and hash code matches, return index.
                        return i;
                    }
                }
            }

            return -1;
        }

        public void OutputDebug()
        {
            for (int i = 0; i < _Map.Count; ++i)
            {
                UnmanagedString.Log("{0}: {1}, value {2}", i, _Map[i].US, _Map[i].Val);
            }
        }

        /// <summary>
        /// The finalizer frees the unmanaged memory of every entry added. Entries are never removed
        /// individually.
        /// </summary>
        ~UnmanagedStringMap()
        {
            // Explicitly dispose each element, then clear the map.
            foreach (Data data in _Map)
            {
                UnmanagedString us = data.US;
                us.Dispose();
            }
            _Map.Clear();
        }

        // Ideally this map would be: Dictionary<UnmanagedString, int>.
        // However, UnmanagedString is a struct, and must be disposed
        // before being cleared from memory. Therefore they must be
        // associated manually, without new .NET memory being allocated.
        private struct Data
        {
            internal UnmanagedString US;
            internal T Val;
        }
        private List<Data> _Map = new List<Data>();
    }


    public class UnmanagedStringList
    {
        public int Count
        {
            get
            {
                return _List.Count;
            }
        }

        public void Add(string text)
        {
            _List.Add(new UnmanagedString(text));
        }

        public string this[int index]
        {
            get
            {
                if (index < 0 || index >= _List.Count)
                {
                    throw new IndexOutOfRangeException();
                }
                else
                {
                    return _List[index].Text;
                }
            }
            // Unlike the getter, an out-of-range index throws ArgumentOutOfRangeException from the
            // List. The struct is written back because SetValue changed a copy.
            set
            {
                UnmanagedString us = _List[index];
                us.SetValue(value);
                _List[index] = us;
            }
        }

        public void OutputDebug()
        {
            for (int i = 0; i < _List.Count; ++i)
            {
                UnmanagedString.Log("{0}: {1}", i, _List[i].Text);
            }
        }

        /// <summary>
        /// The unmanaged memory is freed only when the list is finalized.
        /// </summary>
        ~UnmanagedStringList()
        {
            // Explicitly dispose each element, then clear the list.
            foreach (UnmanagedString us in _List)
            {
                us.Dispose();
            }
            _List.Clear();
        }
        private List<UnmanagedString> _List = new List<UnmanagedString>();
    }
}
