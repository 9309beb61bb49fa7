using System;
using System.Text;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

using Elmetor.Ops;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// A general-purpose utility for holding bit values
    /// </summary>
    public struct Bits : IBits, IXmlSerializable
    {
        /// <summary>
        /// Up to 256 bits packed into four words, bit index 0 being the top bit of m_data0.
        /// m_bitsMask covers the used high bits of the last partly used word; for 10 bits it is the
        /// top 10 bits.
        /// </summary>
        internal ulong m_data0;
        private ulong m_data1;
        private ulong m_data2;
        private ulong m_data3;
        private Int16 m_count;
        private ulong m_bitsMask;

        #region Public Members

        /// <summary>
        /// Create a Bits object from a UTF8-encoded string of 1s and 0s
        /// </summary>
        /// <param name="s"></param>
        public Bits(string s)
        {
            m_data0 = m_data1 = m_data2 = m_data3 = 0;
            m_bitsMask = 0;
            m_count = 0;
            if (s != null)
            {
                // A null string gives an object with a count of 0.
                FromString(s.Length, s);
            }
            SetBitsMask();
        }

        /// <summary>
        /// Create a Bits object from a UTF8-encoded string of 1s and 0s
        /// </summary>
        /// <param name="count">Bit capacity of this object</param>
        /// <param name="s"></param>
        public Bits(Int16 count, string s)
        {
            m_data0 = m_data1 = m_data2 = m_data3 = 0;
            m_bitsMask = 0;
            m_count = 0;
            FromString(count, s);
            SetBitsMask();
        }

        /// <summary>
        /// Create a Bits object from another Bits object
        /// </summary>
        /// <param name="source"></param>
        public Bits(Bits source)
        {
            m_data0 = source.m_data0;
            m_data1 = source.m_data1;
            m_data2 = source.m_data2;
            m_data3 = source.m_data3;
            m_bitsMask = source.m_bitsMask;
            m_count = source.m_count;
        }

        /// <summary>
        /// Create an empty Bits object that holds a certain number of bit values
        /// </summary>
        /// <param name="count">The number of bits</param>
        public Bits(Int32 count)
        {
            m_data0 = m_data1 = m_data2 = m_data3 = 0;
            m_bitsMask = 0;
            m_count = GetCount(count);
            SetBitsMask();
        }

        /// <summary>
        /// Create a Bits object from a byte array
        /// </summary>
        /// <param name="src"></param>
        public Bits(byte[] src)
        {
            m_data0 = m_data1 = m_data2 = m_data3 = 0;
            m_bitsMask = 0;
            // A null array throws here, before Set can check for null.
            m_count = GetCount(src.Length * 8);
            Set(m_count, src);
        }

        /// <summary>
        /// Create a Bits object from a byte array
        /// </summary>
        /// <param name="count">Bit capacity of this object</param>
        /// <param name="src"></param>
        public Bits(Int32 count, byte[] src)
        {
            m_data0 = m_data1 = m_data2 = m_data3 = 0;
            m_bitsMask = 0;
            m_count = GetCount(count);
            // The original count is passed on; Set caps it to the array length and stores the
            // capped count.
            Set(count, src);
        }

        /// <summary>
        /// Set the bits in this Bits object from byte array
        /// </summary>
        /// <param name="count">The number of bits to be transferred</param>
        /// <param name="src"></param>
        private void Set(Int32 count, byte[] src)
        {
            int i;
            int countByte;

            if (src != null)
            {
                if (count > src.Length * 8)
                {
                    count = src.Length * 8;
                }
                count = m_count = GetCount(count);

                i = 0;
                while (count > 7)
                {
                    SetByte(i, src[i]);
                    i++;
                    count -= 8;
                }

                if (count > 0)
                {
                    countByte = src[i];
                    // Keeps only the top count bits of the last byte; for count 3 the mask is
                    // 0xE0.
                    countByte &= ((-1) << (8 - count));
                    SetByte(i, countByte);
                }
            }
            SetBitsMask();
        }

        /// <summary>
        /// A property that determines if a Bits object is valid (i.e. its bit count != 0)
        /// </summary>
        public bool Valid
        {
            get
            {
                return (m_count > 0);
            }
        }

        /// <summary>
        /// A property to retrieve the Bits object's count
        /// </summary>
        public int Count
        {
            get
            {
                return m_count;
            }
        }

        /// <summary>
        /// An alias property to retrieve the value of the bit at a given position in the bit array
        /// </summary>
        /// <param name="position">The 1-based position of the bit to check</param>
        /// <returns>The current value of the bit at the given position</returns>
        public bool CheckBit(int position)
        {
            // Positions are 1-based; out-of-range positions read as false instead of throwing.
            return this[position - 1];
        }

        /// <summary>
        /// An alias method to set the bit at a given position in the array
        /// </summary>
        /// <param name="position">The 1-based position of the bit to set</param>
        public void SetBit(int position)
        {
            // Setting a position outside 1..Count throws IndexOutOfRangeException.
            this[position - 1] = true;
        }

        /// <summary>
        /// An alias method to set the bit at a given position in the array
        /// </summary>
        /// <param name="position">The 1-based position of the bit to set/toggle</param>
        public bool ToggleBit(int position)
        {
            bool val = !this[position - 1];

            this[position - 1] = val;
            return (val);
        }

        /// <summary>
        /// An alias method to reset the bit at a given position in the array
        /// </summary>
        /// <param name="position">The 1-based position of the bit to reset</param>
        public void ResetBit(int position)
        {
            this[position - 1] = false;
        }

        /// <summary>
        /// An alias method to set all the bits in the array, i.e. to 1 = true
        /// </summary>
        public void SetAll()
        {
            // Words above the one holding the last bit are cleared, and that word keeps only its
            // used bits.
            if (m_count <= 64)
            {
                m_data0 = m_bitsMask;
                m_data1 = m_data2 = m_data3 = 0;
            }
            else if (m_count <= 128)
            {
                m_data0 = ~(UInt64)0;
                m_data1 = m_bitsMask;
                m_data2 = m_data3 = 0;
            }
            else if (m_count <= 192)
            {
                m_data0 = m_data1 = ~(UInt64)0;
                m_data2 = m_bitsMask;
                m_data3 = 0;
            }
            else if (m_count <= 256)
            {
                m_data0 = m_data1 = m_data2 = ~(UInt64)0;
                m_data3 = m_bitsMask;
            }
        }

        /// <summary>
        /// An alias method to reset the bits in the array
        /// </summary>
        public void ResetAll()
        {
            m_data0 = m_data1 = m_data2 = m_data3 = 0;
        }

        /// <summary>
        /// A property that determines if any of the bits are set
        /// </summary>
        public bool AnyBitsSet
        {
            get
            {
                return (m_data0 > 0 || m_data1 > 0 || m_data2 > 0 || m_data3 != 0);
            }
        }

        /// <summary>
        /// A property that determines if any of the bits are reset
        /// </summary>
        public bool AnyBitsClear
        {
            get
            {
                // The last used word counts as full only when it equals m_bitsMask; any lower
                // value means a clear bit.
                if (m_count <= 64)
                {
                    return m_data0 < m_bitsMask;
                }
                else if (m_count <= 128)
                {
                    return m_data0 < ~(UInt64)0 || m_data1 < m_bitsMask;
                }
                else if (m_count <= 192)
                {
                    return m_data0 < ~(UInt64)0 || m_data1 < ~(UInt64)0 || m_data2 < m_bitsMask;
                }
                else
                {
                    return m_data0 < ~(UInt64)0 || m_data1 < ~(UInt64)0 || m_data2 < ~(UInt64)0 || m_data3 < m_bitsMask;
                }
            }
        }

        /// <summary>
        /// Return a byte[] representation of the bit array in this object
        /// IMPORTANT: In a byte array, bit 0 has the highest weighting, i.e. opposite to the other entities
        /// </summary>
        /// <returns></returns>
        public byte[] GetBytes()
        {
            int cb = ((m_count + (8 - 1)) / 8);

            byte[] bytes = new byte[cb];
            if (cb > 0)
            {
                int i = GetBytes(0, 8, cb, m_data0, bytes);
                if (cb > 8)
                {
                    i = GetBytes(i, 16, cb, m_data1, bytes);
                    if (cb > 16)
                    {
                        i = GetBytes(i, 24, cb, m_data2, bytes);
                        if (cb > 24)
                        {
                            i = GetBytes(i, 32, cb, m_data3, bytes);
                        }
                    }
                }
            }
            return bytes;
        }

        /// <summary>
        /// Return a UTF8-encoded string of 1s and 0s representing the bit array in this object
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < m_count; i++)
            {
                sb.Append((this[i]) ? '1' : '0');
            }
            return (sb.ToString());
        }

        /// <summary>
        /// Set the bits in this Bits object from a UTF8-encoded string of 1s and 0s
        /// </summary>
        private void FromString(Int32 nCount, string s)
        {
            // Characters fill bytes from the high bit down, and a full byte is stored every 8
            // characters. Any character other than '1' counts as 0.
            int mask = 128, chr = 0;

            m_count = GetCount(nCount);
            // Characters past the count, or a count past the string length, are ignored.
            nCount = Math.Min(m_count, s.Length);
            for (int i = 0; i < nCount; i++)
            {
                if (s[i] == '1')
                {
                    chr |= mask;
                }

                if (mask == 1)
                {
                    SetByte(i / 8, chr);
                    mask = 128;
                    chr = 0;
                }
                else
                {
                    mask >>= 1;
                }
            }

            // Stores a partly filled last byte; for 10 characters, byte 1 holds two bits.
            if (mask != 128)
            {
                SetByte(nCount / 8, chr);
            }
        }

        /// <summary>
        /// Perform bit-wise 'or' operation on the two bit lists specified
        /// </summary>
        public static Bits Or(Bits a, Bits b)
        {
            // The result has the shorter count, so bits past it are dropped.
            int cb = Math.Min(a.Count, b.Count);
            Bits res = new Bits(cb);

            if (cb > 0)
            {
                res.m_data0 = a.m_data0 | b.m_data0;
                if (cb > 64)
                {
                    res.m_data1 = a.m_data1 | b.m_data1;
                    if (cb > 128)
                    {
                        res.m_data2 = a.m_data2 | b.m_data2;
                        if (cb > 192)
                        {
                            res.m_data3 = a.m_data3 | b.m_data3;
                            // Masking removes bits past the result count that came from the longer
                            // input.
                            res.m_data3 &= res.m_bitsMask;
                        }
                        else
                        {
                            res.m_data2 &= res.m_bitsMask;
                        }
                    }
                    else
                    {
                        res.m_data1 &= res.m_bitsMask;
                    }

                }
                else
                {
                    res.m_data0 &= res.m_bitsMask;
                }
            }

            return (res);
        }

        /// <summary>
        /// Perform bit-wise 'and' operation on the two bit lists specified
        /// </summary>
        public static Bits And(Bits a, Bits b)
        {
            int cb = Math.Min(a.Count, b.Count);
            Bits res = new Bits(cb);

            if (cb > 0)
            {
                res.m_data0 = a.m_data0 & b.m_data0;
                if (cb > 64)
                {
                    res.m_data1 = a.m_data1 & b.m_data1;
                    if (cb > 128)
                    {
                        res.m_data2 = a.m_data2 & b.m_data2;
                        if (cb > 192)
                        {
                            res.m_data3 = a.m_data3 & b.m_data3;
                        }
                    }
                }
            }

            return (res);
        }

        /// <summary>
        /// Perform bit-wise 'xor' operation on the two bit lists specified
        /// </summary>
        public static Bits Xor(Bits a, Bits b)
        {
            int cb = Math.Min(a.Count, b.Count);
            Bits res = new Bits(cb);

            if (cb > 0)
            {
                res.m_data0 = a.m_data0 ^ b.m_data0;
                if (cb > 64)
                {
                    res.m_data1 = a.m_data1 ^ b.m_data1;
                    if (cb > 128)
                    {
                        res.m_data2 = a.m_data2 ^ b.m_data2;
                        if (cb > 192)
                        {
                            res.m_data3 = a.m_data3 ^ b.m_data3;
                            res.m_data3 &= res.m_bitsMask;
                        }
                        else
                        {
                            res.m_data2 &= res.m_bitsMask;
                        }
                    }
                    else
                    {
                        res.m_data1 &= res.m_bitsMask;
                    }

                }
                else
                {
                    res.m_data0 &= res.m_bitsMask;
                }
            }

            return (res);
        }


        // Private members

        private int GetBytes(int ib, int ibMax, int cb, ulong ulVal, byte[] result)
        {
            const ulong uMask = 0xff00000000000000;

            while (ib < cb && ib < ibMax)
            {
                result[ib] = (byte)((ulVal & uMask) >> 56);
                ulVal = ulVal << 8;
                ib++;
            }

            return (ib);
        }

        private void SetByte(int iByte, int nVal)
        {
            // Places the byte inside its 64-bit word, byte 0 at the top; byte 9 lands in the
            // second highest byte of m_data1.
            ulong ul = ((ulong)nVal) << ((7 - (iByte % 8)) * 8);

            // SetByte only ORs, so it relies on the words being cleared first; bytes from 32 on
            // are ignored.
            if (iByte < 8)
            {
                m_data0 |= ul;
            }
            else if (iByte < 16)
            {
                m_data1 |= ul;
            }
            else if (iByte < 24)
            {
                m_data2 |= ul;
            }
            else if (iByte < 32)
            {
                m_data3 |= ul;
            }
        }

        private void SetBitsMask()
        {
            if (m_count > 0)
            {
                // Shifting by 63 minus the in-word bit index leaves count modulo 64 high bits set;
                // for 64 bits it is all ones.
                m_bitsMask = 0xffffffffffffffff << (63 - ((m_count - 1) % 64));
            }
        }

        /// <summary>
        /// The string index operator
        /// </summary>
        private bool this[int index]
        {
            get
            {
                if (index >= 0 && index < m_count)
                {
                    if (index < 64)
                    {
                        return ((GetMask(63 - index) & m_data0) != 0);
                    }
                    if (index < 128)
                    {
                        return ((GetMask(127 - index) & m_data1) != 0);
                    }
                    if (index < 192)
                    {
                        return ((GetMask(191 - index) & m_data2) != 0);
                    }
                    if (index < 256)
                    {
                        return ((GetMask(255 - index) & m_data3) != 0);
                    }
                }

                return false;
            }
            set
            {
                if (index < 0 || index >= m_count)
                {
                    throw new IndexOutOfRangeException();
                }

                SetData(value, index, ref m_data0, ref m_data1, ref m_data2, ref m_data3);
            }
        }

        private static void SetData(bool value, int index,
            ref ulong data0, ref ulong data1, ref ulong data2, ref ulong data3)
        {
            if (value)
            {
                if (index < 64)
                {
                    data0 = data0 | GetMask(63 - index);
                }
                else if (index < 128)
                {
                    data1 = data1 | GetMask(127 - index);
                }
                else if (index < 192)
                {
                    data2 = data2 | GetMask(191 - index);
                }
                else if (index < 256)
                {
                    data3 = data3 | GetMask(255 - index);
                }
            }
            else
            {
                if (index < 64)
                {
                    data0 = data0 & ~GetMask(63 - index);
                }
                else if (index < 128)
                {
                    data1 = data1 & ~GetMask(127 - index);
                }
                else if (index < 192)
                {
                    data2 = data2 & ~GetMask(191 - index);
                }
                else if (index < 256)
                {
                    data3 = data3 & ~GetMask(255 - index);
                }
            }
        }

        private static ulong GetMask(int index)
        {
            return (((ulong)1) << (index));
        }

        private static Int16 GetCount(Int32 count)
        {
            // Counts above 256 throw, while negative counts are not checked.
            if (count > 256)
            {
                throw new IndexOutOfRangeException(Text.PosCoreTransText.Text.GetString(PosCoreText.EErrorsIds.BITS_COUNT_TOO_LARGE));
            }
            return (Int16)count;
        }

        //IXmlSerializable members
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return (null);
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            string sBits = reader.ReadElementContentAsString();
            m_data0 = m_data1 = m_data2 = m_data3 = 0;
            m_bitsMask = 0;
            // The string length becomes the new bit count; OR-based loading needs the bits to be
            // clear beforehand.
            FromString(sBits.Length, sBits);
            SetBitsMask();

            return;
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteString(ToString());
        }

        #endregion Public Members
    }
}
