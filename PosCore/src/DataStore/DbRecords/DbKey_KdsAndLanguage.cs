/*
 * Defines key structs nested in DbKey, each exposing a single number through Value: a long for the
 * Kds keys and an int for the three language keys. Every struct has the same shape. Equality and
 * hashing depend on the wrapped number alone, Valid treats zero as the unset value, and an
 * implicit conversion hands the raw number back. The IXmlSerializable members write the number as
 * bare element text and parse it back on read. Nothing is shared between structs or instances; the
 * constructors, FromValue and ReadXml are the members that put a number into a key.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public partial struct DbKey
    {
        public partial struct KdsHighlightSchemeID : IXmlSerializable
        {
            /// <summary>
            /// Accepts a boxed int, a boxed long or another KdsHighlightSchemeID. An int is widened
            /// to long before comparing, so with a stored 42 both (object)42 and (object)42L return
            /// true. Any other boxed numeric type, such as a short or a uint, matches neither
            /// branch and fails the final type test, so it returns false even when the number is
            /// equal.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                if (obj is long)
                    return (m_val == (long)obj);
                return ((obj is KdsHighlightSchemeID) && (m_val == ((KdsHighlightSchemeID)obj).m_val));
            }
            /// <summary>
            /// Overload resolution picks this for a plain long argument, so the comparison runs on
            /// the unboxed value rather than through Equals(object).
            /// </summary>
            public bool Equals(long p)
            {
                if ((object)p == null)
                    return false;
                return (m_val == p);
            }
            /// <summary>
            /// Hashes only the wrapped value, so two keys of this type that are equal through
            /// Equals land in the same bucket of a Dictionary or HashSet.
            /// </summary>
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// Zero is the unset marker. A default-constructed key holds 0 and reports false, while
            /// any other value reports true, negative ones included. For example, 0 gives false, 15
            /// gives true and -1 gives true.
            /// </summary>
            public bool Valid
            {
                get
                {
                    return !0L.Equals(m_val);
                }
            }

            /// <summary>
            /// Returns the bare decimal number with no type prefix, so a key holding 1203 prints as
            /// 1203, the same text any other key kind with that number produces.
            /// </summary>
            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Being implicit, this lets the key go wherever a long is expected without a cast. No
            /// conversion from long back to this type is declared here, so a raw number must be
            /// wrapped explicitly.
            /// </summary>
            public static implicit operator long(KdsHighlightSchemeID p)
            {
                return p.m_val;
            }

            /// <summary>
            /// Read-only access to the same number the implicit conversion returns, for call sites
            /// that prefer a named property over a conversion.
            /// </summary>
            public long Value
            {
                get
                {
                    return m_val;
                }
            }
        }
        /// <summary>
        /// Wraps a long in m_val. A KdsLayoutElementID never equals a different key struct holding
        /// the same number, because Equals(object) tests for this exact type, even though both
        /// convert to the same long.
        /// </summary>
        public struct KdsLayoutElementID : IXmlSerializable
        {
            /// <summary>
            /// The only state of the struct; default(KdsLayoutElementID) leaves it at 0, which
            /// Valid reports as unset.
            /// </summary>
            private long m_val;

            /// <summary>
            /// Compares the wrapped values only, which agrees with Equals(object) for two keys of
            /// this type. Comparing a key with a raw long through == instead resolves to long
            /// equality via the implicit conversion.
            /// </summary>
            public static bool operator ==(KdsLayoutElementID a, KdsLayoutElementID b)
            {
                return (a.m_val.Equals(b.m_val));
            }
            /// <summary>
            /// Defined through == so the two operators can never disagree.
            /// </summary>
            public static bool operator !=(KdsLayoutElementID a, KdsLayoutElementID b)
            {
                return !(a == b);
            }
            /// <summary>
            /// Copies the number from another key; since structs already copy on assignment, the
            /// result matches plain assignment.
            /// </summary>
            public KdsLayoutElementID(KdsLayoutElementID p)
            {
                m_val = p.m_val;
            }

            /// <summary>
            /// Returns a new instance through the copy constructor. The copy is an independent
            /// value, so a later ReadXml on it leaves the source untouched.
            /// </summary>
            public KdsLayoutElementID Copy()
            {
                return new KdsLayoutElementID(this);
            }
            /// <summary>
            /// Returns null, so this type supplies no schema of its own.
            /// </summary>
            public System.Xml.Schema.XmlSchema GetSchema()
             {return null;
            }

            /// <summary>
            /// Reads the element's text content, which also moves the reader past the element's end
            /// tag, then parses it as a signed 64-bit integer. The text is parsed into a local
            /// before m_val is assigned. If it is not a number (FormatException) or is out of range
            /// (OverflowException), the exception therefore leaves m_val unchanged.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                // For example, element text " 512 " parses to 512 because surrounding whitespace
                // is accepted, while "5.0" or "0x20" throws FormatException.
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            /// <summary>
            /// Writes only text, not an element: the serializer supplies the surrounding start and
            /// end tags, and ReadXml consumes that same element. A value of 512 therefore
            /// round-trips as the text 512.
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// Internal, so code in this assembly can wrap any long here; code outside it obtains
            /// this key through deserialization, copying or default.
            /// </summary>
            internal KdsLayoutElementID(long val)
            {
                m_val = val;
            }
            /// <summary>
            /// Follows the same matching rules as the other Equals(object) methods here, but only
            /// in one direction: ((object)7L).Equals(key) is decided by long.Equals and returns
            /// false for a key holding 7.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                if (obj is long)
                    return (m_val == (long)obj);
                return ((obj is KdsLayoutElementID) && (m_val == ((KdsLayoutElementID)obj).m_val));
            }
            public bool Equals(long p)
            {
                if ((object)p == null)
                    return false;
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public bool Valid
            {
                get
                {
                    return !0L.Equals(m_val);
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Operators with no overload here, such as &lt; or +, also resolve through this
            /// conversion; a key holding 10 satisfies key &lt; 11.
            /// </summary>
            public static implicit operator long(KdsLayoutElementID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get
                {
                    return m_val;
                }
            }
        }
        /// <summary>
        /// Wraps a long and is distinct from KdsLayoutElementID: a method taking one will not
        /// accept the other, although both convert implicitly to long.
        /// </summary>
        public struct KdsLayoutStyleID : IXmlSerializable
        {
            private long m_val;

            public static bool operator ==(KdsLayoutStyleID a, KdsLayoutStyleID b)
            {
                return (a.m_val.Equals(b.m_val));
            }
            public static bool operator !=(KdsLayoutStyleID a, KdsLayoutStyleID b)
            {
                return !(a == b);
            }
            public KdsLayoutStyleID(KdsLayoutStyleID p)
            {
                m_val = p.m_val;
            }

            public KdsLayoutStyleID Copy()
            {
                return new KdsLayoutStyleID(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
             {return null;
            }

            /// <summary>
            /// Expects the reader to be positioned on the element holding this key. The content
            /// must be text only; ReadElementContentAs throws XmlException if the element contains
            /// child elements.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// Raw-value constructor; passing zero produces a key whose Valid is false.
            /// </summary>
            internal KdsLayoutStyleID(long val)
            {
                m_val = val;
            }
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                if (obj is long)
                    return (m_val == (long)obj);
                return ((obj is KdsLayoutStyleID) && (m_val == ((KdsLayoutStyleID)obj).m_val));
            }
            public bool Equals(long p)
            {
                if ((object)p == null)
                    return false;
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// Example: a key built from 3 is valid, while default(KdsLayoutStyleID) and a key read
            /// from the element text 0 are not.
            /// </summary>
            public bool Valid
            {
                get
                {
                    return !0L.Equals(m_val);
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator long(KdsLayoutStyleID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get
                {
                    return m_val;
                }
            }
        }
        /// <summary>
        /// Wraps a long. As a struct it cannot be null, so an unset KdsLinkedOrderDeviceId holds 0
        /// and is detected through Valid.
        /// </summary>
        public struct KdsLinkedOrderDeviceId : IXmlSerializable
        {
            private long m_val;

            /// <summary>
            /// == between two different key types uses neither type's operator. Comparing this key
            /// with a KdsOrderDeviceParamsID converts both to long and compares the numbers, so
            /// equal values give true even though Equals(object) between them returns false.
            /// </summary>
            public static bool operator ==(KdsLinkedOrderDeviceId a, KdsLinkedOrderDeviceId b)
            {
                return (a.m_val.Equals(b.m_val));
            }
            public static bool operator !=(KdsLinkedOrderDeviceId a, KdsLinkedOrderDeviceId b)
            {
                return !(a == b);
            }
            public KdsLinkedOrderDeviceId(KdsLinkedOrderDeviceId p)
            {
                m_val = p.m_val;
            }

            public KdsLinkedOrderDeviceId Copy()
            {
                return new KdsLinkedOrderDeviceId(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
             {return null;
            }

            /// <summary>
            /// Mutates the struct in place, so it must be called on a variable, field or array
            /// element; on a temporary copy the parsed value is lost with the copy.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            internal KdsLinkedOrderDeviceId(long val)
            {
                m_val = val;
            }
            /// <summary>
            /// Example: a key built from 77 returns true for (object)77, (object)77L and another
            /// key built from 77, and its hash equals 77L.GetHashCode().
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                if (obj is long)
                    return (m_val == (long)obj);
                return ((obj is KdsLinkedOrderDeviceId) && (m_val == ((KdsLinkedOrderDeviceId)obj).m_val));
            }
            public bool Equals(long p)
            {
                if ((object)p == null)
                    return false;
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public bool Valid
            {
                get
                {
                    return !0L.Equals(m_val);
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator long(KdsLinkedOrderDeviceId p)
            {
                return p.m_val;
            }

            public long Value
            {
                get
                {
                    return m_val;
                }
            }
        }
        /// <summary>
        /// Wraps a long. The XML form is just the number, so the text written by any long-based key
        /// here can be read back by this one. The type of the member being deserialized, not the
        /// text, decides which key is produced.
        /// </summary>
        public struct KdsOrderDeviceParamsID : IXmlSerializable
        {
            private long m_val;

            public static bool operator ==(KdsOrderDeviceParamsID a, KdsOrderDeviceParamsID b)
            {
                return (a.m_val.Equals(b.m_val));
            }
            public static bool operator !=(KdsOrderDeviceParamsID a, KdsOrderDeviceParamsID b)
            {
                return !(a == b);
            }
            public KdsOrderDeviceParamsID(KdsOrderDeviceParamsID p)
            {
                m_val = p.m_val;
            }

            public KdsOrderDeviceParamsID Copy()
            {
                return new KdsOrderDeviceParamsID(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
             {return null;
            }

            /// <summary>
            /// An element whose text exceeds the long range, such as 9223372036854775808, throws
            /// OverflowException here.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            internal KdsOrderDeviceParamsID(long val)
            {
                m_val = val;
            }
            /// <summary>
            /// A boxed int of -1 equals a key holding -1, since the int is sign-extended to long
            /// before the comparison.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                if (obj is long)
                    return (m_val == (long)obj);
                return ((obj is KdsOrderDeviceParamsID) && (m_val == ((KdsOrderDeviceParamsID)obj).m_val));
            }
            public bool Equals(long p)
            {
                if ((object)p == null)
                    return false;
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public bool Valid
            {
                get
                {
                    return !0L.Equals(m_val);
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator long(KdsOrderDeviceParamsID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get
                {
                    return m_val;
                }
            }
        }
        /// <summary>
        /// Wraps a long; the default value and a key parsed from the text 0 hold the same number
        /// and cannot be told apart.
        /// </summary>
        public struct KdsRvcID : IXmlSerializable
        {
            private long m_val;

            public static bool operator ==(KdsRvcID a, KdsRvcID b)
            {
                return (a.m_val.Equals(b.m_val));
            }
            public static bool operator !=(KdsRvcID a, KdsRvcID b)
            {
                return !(a == b);
            }
            public KdsRvcID(KdsRvcID p)
            {
                m_val = p.m_val;
            }

            public KdsRvcID Copy()
            {
                return new KdsRvcID(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
             {return null;
            }

            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            /// <summary>
            /// Negative values are written with their sign, so -4 becomes the text -4, and ReadXml
            /// accepts that sign back.
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            internal KdsRvcID(long val)
            {
                m_val = val;
            }
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                if (obj is long)
                    return (m_val == (long)obj);
                return ((obj is KdsRvcID) && (m_val == ((KdsRvcID)obj).m_val));
            }
            public bool Equals(long p)
            {
                if ((object)p == null)
                    return false;
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// Zero means unset for every key type in this file, whichever key kind is involved.
            /// </summary>
            public bool Valid
            {
                get
                {
                    return !0L.Equals(m_val);
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator long(KdsRvcID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get
                {
                    return m_val;
                }
            }
        }
        /// <summary>
        /// Wraps a long and exposes a public FromValue factory, which gives code outside this
        /// assembly a way to build a key from a raw number; the internal constructor alone does
        /// not.
        /// </summary>
        public struct KdsThemeID : IXmlSerializable
        {
            private long m_val;

            /// <summary>
            /// Passes the number straight to the internal constructor without checks: FromValue(0)
            /// yields a key whose Valid is false, and negative numbers are kept as given.
            /// </summary>
            public static KdsThemeID FromValue(long val)
            {
                return new KdsThemeID(val);
            }
            public static bool operator ==(KdsThemeID a, KdsThemeID b)
            {
                return (a.m_val.Equals(b.m_val));
            }
            public static bool operator !=(KdsThemeID a, KdsThemeID b)
            {
                return !(a == b);
            }
            public KdsThemeID(KdsThemeID p)
            {
                m_val = p.m_val;
            }

            public KdsThemeID Copy()
            {
                return new KdsThemeID(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
             {return null;
            }

            /// <summary>
            /// Pairs with FromValue: a key read from the text 31 and one from FromValue(31) hold
            /// the same number and compare equal with both == and Equals.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            internal KdsThemeID(long val)
            {
                m_val = val;
            }
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                if (obj is long)
                    return (m_val == (long)obj);
                return ((obj is KdsThemeID) && (m_val == ((KdsThemeID)obj).m_val));
            }
            public bool Equals(long p)
            {
                if ((object)p == null)
                    return false;
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public bool Valid
            {
                get
                {
                    return !0L.Equals(m_val);
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Example: a key from FromValue(31) passed to a long parameter arrives as 31.
            /// </summary>
            public static implicit operator long(KdsThemeID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get
                {
                    return m_val;
                }
            }
        }
        /// <summary>
        /// Wraps a long and declares no FromValue. Apart from the internal constructor, keys of
        /// this type come from XML, copying or default.
        /// </summary>
        public struct KdsThemeKdsClientID : IXmlSerializable
        {
            private long m_val;

            public static bool operator ==(KdsThemeKdsClientID a, KdsThemeKdsClientID b)
            {
                return (a.m_val.Equals(b.m_val));
            }
            public static bool operator !=(KdsThemeKdsClientID a, KdsThemeKdsClientID b)
            {
                return !(a == b);
            }
            public KdsThemeKdsClientID(KdsThemeKdsClientID p)
            {
                m_val = p.m_val;
            }

            public KdsThemeKdsClientID Copy()
            {
                return new KdsThemeKdsClientID(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
             {return null;
            }

            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            internal KdsThemeKdsClientID(long val)
            {
                m_val = val;
            }
            /// <summary>
            /// A boxed KdsThemeID with the same number returns false here, because the final test
            /// checks for KdsThemeKdsClientID exactly. To compare numbers across key kinds, convert
            /// both to long first.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                if (obj is long)
                    return (m_val == (long)obj);
                return ((obj is KdsThemeKdsClientID) && (m_val == ((KdsThemeKdsClientID)obj).m_val));
            }
            public bool Equals(long p)
            {
                if ((object)p == null)
                    return false;
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public bool Valid
            {
                get
                {
                    return !0L.Equals(m_val);
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator long(KdsThemeKdsClientID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get
                {
                    return m_val;
                }
            }
        }
        public struct KdsThemeOrderDeviceID : IXmlSerializable
        {
            private long m_val;

            /// <summary>
            /// Example: two keys built from 12 give true here and false for !=. A key of 12 against
            /// a default key gives false, since the default holds 0.
            /// </summary>
            public static bool operator ==(KdsThemeOrderDeviceID a, KdsThemeOrderDeviceID b)
            {
                return (a.m_val.Equals(b.m_val));
            }
            public static bool operator !=(KdsThemeOrderDeviceID a, KdsThemeOrderDeviceID b)
            {
                return !(a == b);
            }
            public KdsThemeOrderDeviceID(KdsThemeOrderDeviceID p)
            {
                m_val = p.m_val;
            }

            public KdsThemeOrderDeviceID Copy()
            {
                return new KdsThemeOrderDeviceID(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
             {return null;
            }

            /// <summary>
            /// Leaves the reader on the node after this element, so a caller reading several keys
            /// in a row can call ReadXml again without moving the reader itself.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            internal KdsThemeOrderDeviceID(long val)
            {
                m_val = val;
            }
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                if (obj is long)
                    return (m_val == (long)obj);
                return ((obj is KdsThemeOrderDeviceID) && (m_val == ((KdsThemeOrderDeviceID)obj).m_val));
            }
            public bool Equals(long p)
            {
                if ((object)p == null)
                    return false;
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public bool Valid
            {
                get
                {
                    return !0L.Equals(m_val);
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator long(KdsThemeOrderDeviceID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get
                {
                    return m_val;
                }
            }
        }
        /// <summary>
        /// Wraps a long. Assignment copies the number, so a ReadXml on one variable never changes
        /// another variable that held the same key.
        /// </summary>
        public struct KdsThemeOrderTypeID : IXmlSerializable
        {
            private long m_val;

            public static bool operator ==(KdsThemeOrderTypeID a, KdsThemeOrderTypeID b)
            {
                return (a.m_val.Equals(b.m_val));
            }
            public static bool operator !=(KdsThemeOrderTypeID a, KdsThemeOrderTypeID b)
            {
                return !(a == b);
            }
            public KdsThemeOrderTypeID(KdsThemeOrderTypeID p)
            {
                m_val = p.m_val;
            }

            public KdsThemeOrderTypeID Copy()
            {
                return new KdsThemeOrderTypeID(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
             {return null;
            }

            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            internal KdsThemeOrderTypeID(long val)
            {
                m_val = val;
            }
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                if (obj is long)
                    return (m_val == (long)obj);
                return ((obj is KdsThemeOrderTypeID) && (m_val == ((KdsThemeOrderTypeID)obj).m_val));
            }
            public bool Equals(long p)
            {
                if ((object)p == null)
                    return false;
                return (m_val == p);
            }
            /// <summary>
            /// long.GetHashCode combines the high and low 32 bits, so keys such as 1 and 4294967296
            /// get the same hash while staying unequal.
            /// </summary>
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public bool Valid
            {
                get
                {
                    return !0L.Equals(m_val);
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator long(KdsThemeOrderTypeID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get
                {
                    return m_val;
                }
            }
        }
        /// <summary>
        /// Wraps a long; every member reads or copies m_val, and only the constructors and ReadXml
        /// write it.
        /// </summary>
        public struct KdsThemePeriodID : IXmlSerializable
        {
            private long m_val;

            public static bool operator ==(KdsThemePeriodID a, KdsThemePeriodID b)
            {
                return (a.m_val.Equals(b.m_val));
            }
            public static bool operator !=(KdsThemePeriodID a, KdsThemePeriodID b)
            {
                return !(a == b);
            }
            public KdsThemePeriodID(KdsThemePeriodID p)
            {
                m_val = p.m_val;
            }

            public KdsThemePeriodID Copy()
            {
                return new KdsThemePeriodID(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
             {return null;
            }

            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            /// <summary>
            /// Example round trip: a key holding 600 writes the text 600, and ReadXml on a default
            /// key reads 600 back, after which Valid is true.
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            internal KdsThemePeriodID(long val)
            {
                m_val = val;
            }
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                if (obj is long)
                    return (m_val == (long)obj);
                return ((obj is KdsThemePeriodID) && (m_val == ((KdsThemePeriodID)obj).m_val));
            }
            public bool Equals(long p)
            {
                if ((object)p == null)
                    return false;
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public bool Valid
            {
                get
                {
                    return !0L.Equals(m_val);
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator long(KdsThemePeriodID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get
                {
                    return m_val;
                }
            }
        }
        /// <summary>
        /// Wraps a long and declares no conversion to or from KdsThemeOrderDeviceID. Turning one
        /// into the other goes through the number, for instance passing Value to the internal
        /// constructor.
        /// </summary>
        public struct KdsThemeWsOrderDeviceID : IXmlSerializable
        {
            private long m_val;

            public static bool operator ==(KdsThemeWsOrderDeviceID a, KdsThemeWsOrderDeviceID b)
            {
                return (a.m_val.Equals(b.m_val));
            }
            public static bool operator !=(KdsThemeWsOrderDeviceID a, KdsThemeWsOrderDeviceID b)
            {
                return !(a == b);
            }
            public KdsThemeWsOrderDeviceID(KdsThemeWsOrderDeviceID p)
            {
                m_val = p.m_val;
            }

            public KdsThemeWsOrderDeviceID Copy()
            {
                return new KdsThemeWsOrderDeviceID(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
             {return null;
            }

            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            internal KdsThemeWsOrderDeviceID(long val)
            {
                m_val = val;
            }
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                if (obj is long)
                    return (m_val == (long)obj);
                return ((obj is KdsThemeWsOrderDeviceID) && (m_val == ((KdsThemeWsOrderDeviceID)obj).m_val));
            }
            /// <summary>
            /// Example: a key holding 8 returns true for Equals(8L). It also returns true for
            /// Equals(8), since an int argument prefers this long overload over boxing into object.
            /// </summary>
            public bool Equals(long p)
            {
                if ((object)p == null)
                    return false;
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public bool Valid
            {
                get
                {
                    return !0L.Equals(m_val);
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator long(KdsThemeWsOrderDeviceID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get
                {
                    return m_val;
                }
            }
        }
        public struct KdsToolbarButtonID : IXmlSerializable
        {
            private long m_val;

            public static bool operator ==(KdsToolbarButtonID a, KdsToolbarButtonID b)
            {
                return (a.m_val.Equals(b.m_val));
            }
            public static bool operator !=(KdsToolbarButtonID a, KdsToolbarButtonID b)
            {
                return !(a == b);
            }
            public KdsToolbarButtonID(KdsToolbarButtonID p)
            {
                m_val = p.m_val;
            }

            public KdsToolbarButtonID Copy()
            {
                return new KdsToolbarButtonID(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
             {return null;
            }

            /// <summary>
            /// Parsing uses the current culture's number format. Whitespace and a leading sign are
            /// accepted, but a thousands separator as in 1,000 is rejected with FormatException.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// Example: a key built from 250 has Value 250, prints as 250 and is valid.
            /// </summary>
            internal KdsToolbarButtonID(long val)
            {
                m_val = val;
            }
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                if (obj is long)
                    return (m_val == (long)obj);
                return ((obj is KdsToolbarButtonID) && (m_val == ((KdsToolbarButtonID)obj).m_val));
            }
            public bool Equals(long p)
            {
                if ((object)p == null)
                    return false;
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public bool Valid
            {
                get
                {
                    return !0L.Equals(m_val);
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator long(KdsToolbarButtonID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get
                {
                    return m_val;
                }
            }
        }
        /// <summary>
        /// Wraps a long; it is the last of the long-based keys, and the language keys after it use
        /// int.
        /// </summary>
        public struct KdsToolbarStyleID : IXmlSerializable
        {
            private long m_val;

            public static bool operator ==(KdsToolbarStyleID a, KdsToolbarStyleID b)
            {
                return (a.m_val.Equals(b.m_val));
            }
            public static bool operator !=(KdsToolbarStyleID a, KdsToolbarStyleID b)
            {
                return !(a == b);
            }
            public KdsToolbarStyleID(KdsToolbarStyleID p)
            {
                m_val = p.m_val;
            }

            public KdsToolbarStyleID Copy()
            {
                return new KdsToolbarStyleID(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
             {return null;
            }

            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            internal KdsToolbarStyleID(long val)
            {
                m_val = val;
            }
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                if (obj is long)
                    return (m_val == (long)obj);
                return ((obj is KdsToolbarStyleID) && (m_val == ((KdsToolbarStyleID)obj).m_val));
            }
            public bool Equals(long p)
            {
                if ((object)p == null)
                    return false;
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// Example: a zero key here can come from default, from the internal constructor given
            /// 0, or from the XML text 0, and each of them reports false.
            /// </summary>
            public bool Valid
            {
                get
                {
                    return !0L.Equals(m_val);
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator long(KdsToolbarStyleID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get
                {
                    return m_val;
                }
            }
        }
        /// <summary>
        /// Wraps an int rather than a long, so the implicit conversion, Value and Equals(int) all
        /// use int, and the XML text is parsed with Convert.ToInt32.
        /// </summary>
        public struct LangId : IXmlSerializable
        {
            private int m_val;

            public static bool operator ==(LangId a, LangId b)
            {
                return (a.m_val.Equals(b.m_val));
            }
            public static bool operator !=(LangId a, LangId b)
            {
                return !(a == b);
            }
            public LangId(LangId p)
            {
                m_val = p.m_val;
            }

            public LangId Copy()
            {
                return new LangId(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
             {return null;
            }

            public void ReadXml(XmlReader reader)
            {
                // Text outside the int range, such as 3000000000, throws OverflowException, and
                // m_val keeps its previous value.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            internal LangId(int val)
            {
                m_val = val;
            }
            /// <summary>
            /// A boxed long is compared after m_val is widened, so a key holding 7 equals
            /// (object)7L. A long such as 4294967303 never matches, even though truncating it to
            /// int would give 7.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                if (obj is long)
                    return (m_val == (long)obj);
                return ((obj is LangId) && (m_val == ((LangId)obj).m_val));
            }
            /// <summary>
            /// Takes int, so a long argument selects Equals(object) instead, which boxes it and
            /// still compares by value.
            /// </summary>
            public bool Equals(int p)
            {
                if ((object)p == null)
                    return false;
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public bool Valid
            {
                get
                {
                    return !0.Equals(m_val);
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Converts to int; because int widens implicitly to long, a LangId can also be passed
            /// where a long is expected.
            /// </summary>
            public static implicit operator int(LangId p)
            {
                return p.m_val;
            }

            public int Value
            {
                get
                {
                    return m_val;
                }
            }
        }
        /// <summary>
        /// A separate type from LangId despite the same shape and int value. The two never compare
        /// equal through Equals(object), since each tests for its own exact type, and neither
        /// converts to the other.
        /// </summary>
        public struct LangID : IXmlSerializable
        {
            private int m_val;

            /// <summary>
            /// Public factory over the internal constructor that lets outside code build a LangID;
            /// for example, FromValue(9) gives a valid key with Value 9.
            /// </summary>
            public static LangID FromValue(int val)
            {
                return new LangID(val);
            }
            /// <summary>
            /// Example: LangID.FromValue(9) == LangID.FromValue(9) is true. Comparing a LangID with
            /// a LangId holding 9 through == converts both to int and is also true.
            /// </summary>
            public static bool operator ==(LangID a, LangID b)
            {
                return (a.m_val.Equals(b.m_val));
            }
            public static bool operator !=(LangID a, LangID b)
            {
                return !(a == b);
            }
            public LangID(LangID p)
            {
                m_val = p.m_val;
            }

            public LangID Copy()
            {
                return new LangID(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
             {return null;
            }

            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            internal LangID(int val)
            {
                m_val = val;
            }
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                if (obj is long)
                    return (m_val == (long)obj);
                return ((obj is LangID) && (m_val == ((LangID)obj).m_val));
            }
            public bool Equals(int p)
            {
                if ((object)p == null)
                    return false;
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public bool Valid
            {
                get
                {
                    return !0.Equals(m_val);
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator int(LangID p)
            {
                return p.m_val;
            }

            public int Value
            {
                get
                {
                    return m_val;
                }
            }
        }
        /// <summary>
        /// Wraps an int like the other two language keys and declares no factory. Apart from the
        /// internal constructor, its values come from XML, copying or default.
        /// </summary>
        public struct LangPropertyID : IXmlSerializable
        {
            private int m_val;

            public static bool operator ==(LangPropertyID a, LangPropertyID b)
            {
                return (a.m_val.Equals(b.m_val));
            }
            public static bool operator !=(LangPropertyID a, LangPropertyID b)
            {
                return !(a == b);
            }
            public LangPropertyID(LangPropertyID p)
            {
                m_val = p.m_val;
            }

            public LangPropertyID Copy()
            {
                return new LangPropertyID(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
             {return null;
            }

            /// <summary>
            /// Example: the element text 12 sets the value to 12, and the text -3 is accepted and
            /// gives a valid key, because Valid rejects only 0.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            internal LangPropertyID(int val)
            {
                m_val = val;
            }
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                if (obj is long)
                    return (m_val == (long)obj);
                return ((obj is LangPropertyID) && (m_val == ((LangPropertyID)obj).m_val));
            }
            public bool Equals(int p)
            {
                if ((object)p == null)
                    return false;
                return (m_val == p);
            }
            /// <summary>
            /// int.GetHashCode returns the number itself, so a key holding 12 hashes to 12.
            /// </summary>
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public bool Valid
            {
                get
                {
                    return !0.Equals(m_val);
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator int(LangPropertyID p)
            {
                return p.m_val;
            }

            /// <summary>
            /// Returns int; a caller needing a long relies on implicit widening, as in long x =
            /// key.Value.
            /// </summary>
            public int Value
            {
                get
                {
                    return m_val;
                }
            }
        }
    }
}
