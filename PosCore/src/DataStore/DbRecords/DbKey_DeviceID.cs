/*
 * Wraps an Int64 device key in a struct nested in DbKey, so it is typed apart from the other keys
 * and holds numbers up to the long range. ReadXml parses the element text as Int64, and WriteXml
 * writes the number back as text. Equality compares the stored long against other DeviceIDs, boxed
 * ints and boxed longs, and an implicit operator yields the Int64. Valid is false only for 0, the
 * default.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public partial struct DbKey
        {
            // DeviceID -----------------------------------
            public struct DeviceID : IXmlSerializable
            {
                /// <summary>
                /// Copies p's Int64 into the new key.
                /// </summary>
                public DeviceID(DeviceID p)
                {
                    m_val = p.m_val;
                }
                /// <summary>
                /// Internal constructor from a raw Int64, callable only inside this assembly.
                /// </summary>
                internal DeviceID(Int64 val)
                {
                    m_val = val;
                }
                /// <summary>
                /// Returns an equal key made through the copy constructor.
                /// </summary>
                public DeviceID Copy()
                {
                    return new DeviceID(this);
                }

                #region IXmlSerializable Members

                public XmlSchema GetSchema()
                {
                    return null;
                }

                public void ReadXml(XmlReader reader)
                {
                    // Reads the element text and its end tag, then parses the text as Int64. Text
                    // beyond ±9223372036854775807 throws OverflowException, and non-numeric text
                    // throws FormatException, with m_val unchanged.
                    Int64 tmpKey = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                    m_val=tmpKey;
                }

                public void WriteXml(XmlWriter writer)
                {
                    // Writes the long as decimal text, the format ReadXml parses.
                    writer.WriteString(m_val.ToString());
                }

                #endregion

                /// <summary>
                /// Keys are equal when their Int64 values are equal.
                /// </summary>
                public static bool operator==(DeviceID a,DeviceID b)
                {
                    return a.m_val.Equals(b.m_val);
                }
                public static bool operator!=(DeviceID a,DeviceID b)
                {
                    return !(a==b);
                }
                /// <summary>
                /// Determines whether the specified object is equal to the current object.
                /// </summary>
                /// <param name="obj"></param>
                /// <returns></returns>
                /// <remarks>
                /// Implict casts from DeviceID to Int64s were causing this 
                /// function to go ape with values less than zero. Watch this
                /// carefully because this is a shady hack to circumvent the 
                /// implict cast.
                /// </remarks>
                public override bool Equals(Object obj)
                {
                    // We need additional checks so implicit casts don't happen magically.
                    if (obj is int)
                    {
                        // The boxed int widens to long for the comparison, so a key of 3 equals
                        // (object)3.
                        return (m_val == (int)obj);
                    }
                    if (obj is Int64)
                    {
                        // A boxed Int64 compares directly.
                        return (m_val == (Int64)obj);
                    }
                    // Other objects, null included, and other DbKey structs with the same number
                    // are unequal.
                    return (obj is DeviceID && m_val == ((DeviceID)obj).m_val);
                }
                /// <summary>
                /// Compares with a plain Int64 without boxing; an int argument widens to fit.
                /// </summary>
                public bool Equals(Int64 p)
                {
                    if (p == null)
                    {
                        return false;
                    }
                    return (m_val == p);
                }
                public override int GetHashCode()
                {
                    // Uses Int64's hash so that keys equal under == hash alike.
                    return m_val.GetHashCode();
                }
                /// <summary>
                /// Comparing against 0L keeps the check in Int64; every nonzero value, including
                /// negatives, is Valid.
                /// </summary>
                public bool Valid { get { return (!0L.Equals(m_val)); } }
                public override string ToString()
                {
                    return m_val.ToString();
                }
                /// <summary>
                /// The implicit conversion yields an Int64, not an int, so callers needing an int
                /// must cast it down.
                /// </summary>
                public static implicit operator Int64(DeviceID p)
                {
                    return p.m_val;
                }
                public Int64 Value
                {
                    get { return m_val; }
                }
                private Int64 m_val;
            }
        }
}
