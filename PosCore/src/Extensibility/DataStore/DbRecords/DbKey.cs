/*
 * Wraps record IDs and bit sets. BaseDbKey holds one value with value-based equality, hashing and
 * a check that it differs from the type's default. Bits keeps a bool array. Its public methods use
 * 1-based positions, while its private indexer and Or/And/Xor use 0-based ones. It converts to and
 * from '0'/'1' strings and MSB-first byte arrays, using the same byte layout as BitUtils, which
 * works on raw byte arrays by zero-based offset. EBits turns any Convert.ToInt32-compatible index
 * into Bits' 1-based positions.
 */
using System;
using System.Text;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// This is a base class for all Record ID types.
    /// You only need to use the following DerivedTypes:
    /// 
    /// DbKey.RevCtrID
    /// DbKey.DetailIndex
    /// DbKey.SMObjectNumber
    /// DbKey.SvcRndID
    /// 
    /// In every case these types express integers that are used as record IDs.
    /// This semantic makes recovering from accidental write errors easier.
    /// </summary>
    public class BaseDbKey<T>
    {
        /// <summary>
        /// The single wrapped value; equality, hashing, Valid, ToString and both conversions all
        /// read it directly.
        /// </summary>
        protected T m_val;

        /// <summary>
        /// Reference identity is checked first, so two nulls compare equal. If only one side is
        /// null the result is false, and otherwise the wrapped values are compared.
        /// </summary>
        public static bool operator == (BaseDbKey<T> a, BaseDbKey<T> b)
        {
            if ((Object)a == (Object)b)
            {
                return true;
            }
            if (((Object)a == null) || ((Object)b == null))
            {
                return false;
            }
            return a.m_val.Equals(b.m_val);
        }

        public static bool operator != (BaseDbKey<T> a, BaseDbKey<T> b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The `as` cast accepts any BaseDbKey<T>, so two different derived key classes over
            // the same T and value compare equal.
            BaseDbKey<T> data = obj as BaseDbKey<T>;
            if ((object)data == null)
            {
                return false;
            }

            return m_val.Equals(data.m_val);
        }

        /// <summary>
        /// This is for typed equals to our types
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public bool Equals(BaseDbKey<T> p)
        {
            if ((object)p == null)
            {
                return false;
            }

            return m_val.Equals(p.m_val);
        }

        public override int GetHashCode()
        {
            return (m_val.GetHashCode());
        }

        /// <summary>
        /// True when the value differs from default(T); for an int key, 0 gives false and 5 gives
        /// true.
        /// </summary>
        public bool Valid
        {
            get 
            {
                T record = default(T);
                return ! record.Equals(m_val);
            }
        }

        public override string ToString()
        {
            return m_val.ToString();
        }

        /// <summary>
        /// This operator allows for direct typecasting to the basic type.
        /// This is usually not necessary, but is provided as a convenience
        /// to the programmer.
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public static implicit operator T(BaseDbKey<T> p)
        {
            return p.m_val;
        }

        public T Value
        {
            get { return m_val; }
        }
    }

    /// <summary>
    /// Each element of m_Data is one bit, and Count is the array length.
    /// </summary>
    public class Bits
    {
        protected Boolean[] m_Data = null;

        #region constructors
        public Bits(String s)
        {
            FromString(s);
        }

        /// <summary>
        /// Copies through the '0'/'1' string, so the new instance gets its own array.
        /// </summary>
        public Bits(Bits source)
        {
            FromString(source.ToString());
        }

        public Bits(int count)
        {
            m_Data = new Boolean[count];
        }

        /// <summary>
        /// Only min(count, src.Length*8) bits are copied, and the rest stay false. With count 10
        /// and one byte 0xA0, offsets 0 and 2 are set and offsets 8 and 9 remain false.
        /// </summary>
        public Bits(int count, Byte[] src)
        {
            m_Data = new Boolean[count];

            if (count > src.Length * 8)
            {
                count = src.Length * 8;
            }

            for (int i = 0; i < count; i++)
            {
                m_Data[i] = BitUtils.CheckBit(src, i);
            }

        }
        #endregion
        public int Count
        {
            get
            {
                return m_Data.Length;
            }
        }

        #region interface methods
        /// <summary>
        /// The index is 1-based: 1 reads m_Data[0], and 0 or Count+1 fall outside the array.
        /// </summary>
        public bool CheckBit(int index)
        {
            return m_Data[index - 1];
        }

        public void SetBit(int index)
        {
            m_Data[index - 1] = true;
        }

        /// <summary>
        /// Flips the bit and returns its new state.
        /// </summary>
        public bool ToggleBit(int index)
        {
            m_Data[index - 1] = !m_Data[index - 1];
            return m_Data[index - 1];
        }

        public void ResetBit(int index)
        {
            m_Data[index - 1] = false;
        }

        public void SetAll()
        {
            for (int i = 0; i < m_Data.Length; i++)
            {
                m_Data[i] = true;
            }
        }

        public void ResetAll()
        {
            for (int i = 0; i < m_Data.Length; i++)
            {
                m_Data[i] = false;
            }
        }

        /// <summary>
        /// Stops at the first true element and returns false on an empty array.
        /// </summary>
        public bool AnyBitsSet
        {
            get
            {
                for (int i = 0; i < m_Data.Length; i++)
                {
                    if (m_Data[i])
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Stops at the first false element and returns false on an empty array.
        /// </summary>
        public bool AnyBitsClear
        {
            get
            {
                for (int i = 0; i < m_Data.Length; i++)
                {
                    if (!m_Data[i])
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        #endregion

        #region BitHandling
        public Byte[] GetBytes()
        {
            // Rounds up to whole bytes, so 10 bits need 2 bytes and the unused low bits of the
            // last byte stay zero.
            Byte[] rc = new Byte[(m_Data.Length + 7) / 8];

            for (int i = 0; i < m_Data.Length; i++)
            {
                if (m_Data[i])
                {
                    // MSB-first layout: bit 0 is 0x80 of byte 0, and bit 9 is 0x80>>1 = 0x40 of
                    // byte 1, matching BitUtils.
                    rc[i / 8] |= (Byte)(0x80 >> (i % 8));
                }
            }
            return rc;
        }

        #endregion
        #region Overrides and Statics
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();

            // The first character is bit 0 (position 1 in the public methods), so FromString can
            // read the output back into the same bits.
            foreach (Boolean bit in m_Data)
            {
                sb.Append((bit) ? '1' : '0');
            }
            return sb.ToString();
        }

        #endregion
        #region private helpers

        private void FromString(String s)
        {
            // Length follows the string, and every character other than '1' leaves its bit false.
            m_Data = new Boolean[s.Length];
            int i = 0;

            foreach (char c in s)
            {
                if (c == '1')
                {
                    m_Data[i] = true;
                }
                i++;
            }
        }

        public static Bits Or(Bits a, Bits b)
        { 
            // The result is only as long as the shorter operand; longer bits are dropped. A 5-bit
            // Or 3-bit gives 3 bits.
            int count = Math.Min(a.Count, b.Count);

            Bits result = new Bits(count);

            for (int i = 0; i < count; i++)
            {
                result[i] = a[i] || b[i];
            }

            return result;
        }

        public static Bits And(Bits a, Bits b)
        {
            int count = Math.Min(a.Count, b.Count);

            Bits result = new Bits(count);

            for (int i = 0; i < count; i++)
            {
                result[i] = a[i] && b[i];
            }

            return result;
        }

        public static Bits Xor(Bits a, Bits b)
        {
            int count = Math.Min(a.Count, b.Count);

            Bits result = new Bits(count);

            for (int i = 0; i < count; i++)
            {
                result[i] = a[i] ^ b[i];
            }

            return result;
        }

        /// <summary>
        /// This private 0-based indexer is used only by Or, And and Xor, unlike the 1-based public
        /// methods.
        /// </summary>
        bool this[int index]
        {
            get { return m_Data[index]; }
            set { m_Data[index] = value; }
        }
        #endregion
    }

    /// <summary>
    /// Delegates to a Bits instance. Convert.ToInt32(index) becomes the 1-based position, so an
    /// index value of 1 addresses the first bit.
    /// </summary>
    public class EBits<T> 
    {
        #region data
        Bits m_Bits;
        #endregion
        #region constructors
        public EBits(String s)
        {
            m_Bits = new Bits(s);
        }

        public EBits(int count)
        {
            m_Bits = new Bits(count);
        }
        #endregion
        #region interface methods
        public bool CheckBit(T index)
        {
            return m_Bits.CheckBit(Convert.ToInt32(index));
        }

        public void SetBit(T index)
        {
            m_Bits.SetBit(Convert.ToInt32(index));
        }

        public void ResetBit(T index)
        {
            m_Bits.ResetBit(Convert.ToInt32(index));
        }

        #endregion
    }

    public class BitUtils
    {
        #region bit utilities
        /// <summary>
        /// Offsets are zero-based with an MSB-first layout inside each byte. Offset 10 reads byte 1
        /// with mask 0x80&gt;&gt;2 = 0x20.
        /// </summary>
        public static bool CheckBit(Byte[] bytes, int zeroBasedOffset)
        {
            // An offset past the array end reads as false instead of throwing.
            if (!ValidateBitNumber(bytes, zeroBasedOffset))
            {
                return false;
            }

            Byte mask = (Byte)(0x80 >> (zeroBasedOffset % 8));
            return (bytes[zeroBasedOffset / 8] & mask) != 0;
        }

        public static void SetBit(Byte[] bytes, int zeroBasedOffset)
        {
            // Out-of-range writes are ignored and leave the array unchanged.
            if (!ValidateBitNumber(bytes, zeroBasedOffset))
            {
                return;
            }

            Byte mask = (Byte)(0x80 >> (zeroBasedOffset % 8));
            bytes[zeroBasedOffset / 8] |= mask;
        }

        public static void ResetBit(Byte[] bytes, int zeroBasedOffset)
        {
            if (!ValidateBitNumber(bytes, zeroBasedOffset))
            {
                return;
            }

            Byte mask = (Byte)(0x80 >> (zeroBasedOffset % 8));
            // Clears only the masked bit; the other seven bits of the byte are kept.
            bytes[zeroBasedOffset / 8] &= (Byte)~mask;
        }

        public static void SetBitValue(Byte[] bytes, int zeroBasedOffset, bool value)
        {
            // Out-of-range offsets are ignored here before choosing between SetBit and ResetBit.
            if (!ValidateBitNumber(bytes, zeroBasedOffset))
            {
                return;
            }

            if (value)
            {
                SetBit(bytes, zeroBasedOffset);
            }
            else
            {
                ResetBit(bytes, zeroBasedOffset);
            }
        }

        private static bool ValidateBitNumber(Byte[] bytes, int zeroBasedOffset)
        {
            // Only the upper bound is tested: byte index offset/8 must be below bytes.Length.
            if ((zeroBasedOffset / 8) >= bytes.Length)
            {
                return false;
            }
            return true;
        }
        #endregion
    }

}
