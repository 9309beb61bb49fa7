using System;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Bits addressed by enum members, where the numeric value of the member is the 1-based
    /// position.
    /// </summary>
    public class EBits<T>
    {
        Bits m_Bits;
        /// <summary>
        /// Create a EBits&lt;T&gt; object from a UTF8-encoded string of 1s and 0s
        /// </summary>
        /// <param name="s"></param>
        public EBits(string s)
        {
            m_Bits = new Bits(s);
        }

        /// <summary>
        /// Create an empty EBits&lt;T&gt; object that holds a certain number of bit values
        /// </summary>
        /// <param name="count">The number of bits</param>
        public EBits(Int32 count)
        {
            m_Bits = new Bits(count);
       }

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
    }
}
