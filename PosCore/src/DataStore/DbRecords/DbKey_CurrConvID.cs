/*
 * Adds value-based members to the partial CurrConvID key. Equals(int), the hash code, ToString,
 * Value and the implicit int conversion all read the same stored m_val, and Valid treats zero as
 * unset.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public partial struct DbKey
        {
            // CurrConvID -----------------------------------
            public partial struct CurrConvID : IXmlSerializable
            {
                /// <summary>
                /// Returns true only when the stored number matches p; for example, a key holding
                /// 12 gives true for 12 and false for 13.
                /// </summary>
                public bool Equals(int p)
                {
                    if (p == null)
                    {
                        return false;
                    }
                    return (m_val == p);
                }
                public override int GetHashCode()
                {
                    return m_val.GetHashCode();
                }
                /// <summary>
                /// Any nonzero number, negative ones included, is Valid; 0 is not.
                /// </summary>
                public bool Valid { get { return (!0.Equals(m_val)); } }
                public override string ToString()
                {
                    return m_val.ToString();
                }
                public static implicit operator int(CurrConvID p)
                {
                    return p.m_val;
                }
                public int Value
                {
                    get { return m_val; }
                }
            }
        }
}
