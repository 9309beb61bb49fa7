/*
 * Keeps a DeviceIndex as a 16-bit number inside its own struct, separate in type from the other
 * DbKey keys. ReadXml parses the element text into an Int16, and WriteXml writes the number back.
 * Equality compares the stored Int16 against other DeviceIndex keys, boxed ints and boxed longs,
 * and an implicit operator returns it as an Int16. 0, the default, is the only value for which
 * Valid is false.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public partial struct DbKey
        {
            // DeviceIndex_ -----------------------------------
            public struct DeviceIndex : IXmlSerializable
            {
                /// <summary>
                /// Copy constructor taking p's Int16.
                /// </summary>
                public DeviceIndex(DeviceIndex p)
                {
                    m_val = p.m_val;
                }
                /// <summary>
                /// Internal: only this assembly can wrap a raw Int16.
                /// </summary>
                internal DeviceIndex(Int16 val)
                {
                    m_val = val;
                }
                /// <summary>
                /// Produces an equal key through the copy constructor.
                /// </summary>
                public DeviceIndex Copy()
                {
                    return new DeviceIndex(this);
                }

                #region IXmlSerializable Members

                public XmlSchema GetSchema()
                {
                    return null;
                }

                public void ReadXml(XmlReader reader)
                {
                    // Reads the element text past its end tag and parses it as Int16. The range is
                    // -32768 to 32767, so text such as 40000 throws OverflowException, and
                    // non-numeric text throws FormatException; m_val is assigned only if parsing
                    // succeeds.
                    Int16 tmpKey = Convert.ToInt16(reader.ReadElementContentAs(typeof(String), null));
                    m_val=tmpKey;
                }

                public void WriteXml(XmlWriter writer)
                {
                    // Writes the Int16 as decimal text, which ReadXml accepts.
                    writer.WriteString(m_val.ToString());
                }

                #endregion

                /// <summary>
                /// Equal when the two Int16 values match.
                /// </summary>
                public static bool operator==(DeviceIndex a,DeviceIndex b)
                {
                    return a.m_val.Equals(b.m_val);
                }
                public static bool operator!=(DeviceIndex a,DeviceIndex b)
                {
                    return !(a==b);
                }
                /// <summary>
                /// Determines whether the specified object is equal to the current object.
                /// </summary>
                /// <param name="obj"></param>
                /// <returns></returns>
                /// <remarks>
                /// Implict casts from DeviceIndex_ to Int16s were causing this 
                /// function to go ape with values less than zero. Watch this
                /// carefully because this is a shady hack to circumvent the 
                /// implict cast.
                /// </remarks>
                public override bool Equals(Object obj)
                {
                    // We need additional checks so implicit casts don't happen magically.
                    if (obj is int)
                    {
                        // m_val widens to int here, so a key of 12 equals (object)12.
                        return (m_val == (int)obj);
                    }
                    if (obj is long)
                    {
                        // m_val widens to long, so a key of 12 also equals 12L.
                        return (m_val == (long)obj);
                    }
                    // Anything else, including null and other DbKey structs with the same number,
                    // is unequal.
                    return (obj is DeviceIndex && m_val == ((DeviceIndex)obj).m_val);
                }
                /// <summary>
                /// Non-boxing comparison with an Int16, true only on an exact match.
                /// </summary>
                public bool Equals(Int16 p)
                {
                    if (p == null)
                    {
                        return false;
                    }
                    return (m_val == p);
                }
                public override int GetHashCode()
                {
                    // Defers to the Int16 hash so that equal keys share a hash code.
                    return m_val.GetHashCode();
                }
                /// <summary>
                /// The zero to compare against is declared as Int16, the same type as m_val; any
                /// nonzero index, negatives included, is Valid.
                /// </summary>
                public bool Valid { get { Int16 a=0; return (!a.Equals(m_val)); } }
                public override string ToString()
                {
                    return m_val.ToString();
                }
                /// <summary>
                /// Converts implicitly to Int16, not int, although an Int16 widens to int wherever
                /// one is needed.
                /// </summary>
                public static implicit operator Int16(DeviceIndex p)
                {
                    return p.m_val;
                }
                public Int16 Value
                {
                    get { return m_val; }
                }
                private Int16 m_val;
            }
        }
}
