/*
 * Wraps a DiningTableID Int32 in its own struct, so dining-table keys are kept apart in type from
 * the other DbKey keys. XmlSerializer writes and reads the bare number through the
 * IXmlSerializable members. Keys compare by number via ==, != and Equals, and convert implicitly
 * to int. Unlike most of these keys, FromValue lets any caller build one from a raw int, and a 0
 * built that way, like the default, is not Valid.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public partial struct DbKey
        {
            // DiningTableID -----------------------------------
            public struct DiningTableID : IXmlSerializable
            {
                /// <summary>
                /// Copy constructor reproducing p's number.
                /// </summary>
                public DiningTableID(DiningTableID p)
                {
                    m_val = p.m_val;
                }
                /// <summary>
                /// Internal constructor; callers outside this assembly use FromValue instead.
                /// </summary>
                internal DiningTableID(Int32 val)
                {
                    m_val = val;
                }
                /// <summary>
                /// Returns an equal key, made through the copy constructor.
                /// </summary>
                public DiningTableID Copy()
                {
                    return new DiningTableID(this);
                }

                #region IXmlSerializable Members

                public XmlSchema GetSchema()
                {
                    return null;
                }

                public void ReadXml(XmlReader reader)
                {
                    // Reads the element text, moves past the end tag, and parses the text as
                    // Int32. Bad text throws FormatException, and out-of-range text throws
                    // OverflowException, leaving m_val as it was.
                    Int32 tmpKey = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                    m_val=tmpKey;
                }

                public void WriteXml(XmlWriter writer)
                {
                    // Writes the number as the element's text so that ReadXml can parse it back.
                    writer.WriteString(m_val.ToString());
                }

                #endregion

                /// <summary>
                /// Equal when both numbers match; for example, table 8 equals table 8.
                /// </summary>
                public static bool operator==(DiningTableID a,DiningTableID b)
                {
                    return a.m_val.Equals(b.m_val);
                }
                public static bool operator!=(DiningTableID a,DiningTableID b)
                {
                    return !(a==b);
                }
                /// <summary>
                /// Determines whether the specified object is equal to the current object.
                /// </summary>
                /// <param name="obj"></param>
                /// <returns></returns>
                /// <remarks>
                /// Implict casts from DiningTableID to ints were causing this 
                /// function to go ape with values less than zero. Watch this
                /// carefully because this is a shady hack to circumvent the 
                /// implict cast.
                /// </remarks>
                public override bool Equals(Object obj)
                {
                    // We need additional checks so implicit casts don't happen magically.
                    if (obj is int)
                    {
                        // A boxed int is unboxed and compared directly with the stored number.
                        return (m_val == (int)obj);
                    }
                    if (obj is long)
                    {
                        // m_val widens for a boxed long, so 8 equals 8L.
                        return (m_val == (long)obj);
                    }
                    // Other types, null, and different DbKey structs with the same number all
                    // return false.
                    return (obj is DiningTableID && m_val == ((DiningTableID)obj).m_val);
                }
                /// <summary>
                /// Typed int comparison that skips boxing and succeeds only on equality.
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
                    // Uses the Int32 hash so that equal keys hash equally in dictionaries.
                    return m_val.GetHashCode();
                }
                /// <summary>
                /// Any nonzero value, negative or positive, is Valid.
                /// </summary>
                public bool Valid { get { return (!0.Equals(m_val)); } }
                public override string ToString()
                {
                    return m_val.ToString();
                }
                /// <summary>
                /// Implicit unwrap to int; the reverse direction goes through FromValue.
                /// </summary>
                public static implicit operator int(DiningTableID p)
                {
                    return p.m_val;
                }
                public int Value
                {
                    get { return m_val; }
                }
                /// <summary>
                /// Public factory over the internal constructor, accepting any int without checking
                /// it; for example, FromValue(0) yields a key whose Valid is false.
                /// </summary>
                public static DiningTableID FromValue(int val)
                {
                    return new DiningTableID(val);
                }
                private Int32 m_val;
            }
        }
}
