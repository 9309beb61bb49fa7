/*
 * Gives each kind of database key its own value type nested in DbKey, each holding a single int or
 * long in m_val. A key is built from a raw number through an internal constructor or, for a few
 * kinds, a public FromValue, and is copied with the copy constructor or Copy. Where the members
 * are present, the key turns back into its number through Value, ToString or an implicit
 * conversion, and equality and hashing go by the stored number alone. A stored zero, which is also
 * what a default instance holds, makes Valid false. In XML a key is just its number as element
 * text: WriteXml writes it, and ReadXml parses it back and overwrites m_val in place.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public partial struct DbKey
    {
        #region SectionID
        /// <summary>
        /// SectionID wraps a long key. Outside this assembly a new one comes from FromValue, from
        /// copying an existing one, from a default value, or from ReadXml, because the raw-number
        /// constructor is internal.
        /// </summary>
        public struct SectionID : IXmlSerializable
        {
            /// <summary>
            /// Copies the stored number. Because this is a struct, plain assignment gives an equal,
            /// independent value as well.
            /// </summary>
            public SectionID(SectionID p)
            {
                m_val = p.m_val;
            }

            /// <summary>
            /// Internal, so code in other assemblies goes through FromValue to wrap a raw long. No
            /// range check is made: zero and negative numbers are stored as given.
            /// </summary>
            internal SectionID(long val)
            {
                m_val = val;
            }

            /// <summary>
            /// Returns an equal key built by the copy constructor. Later changing either one
            /// through ReadXml leaves the other as it was.
            /// </summary>
            public SectionID Copy()
            {
                return new SectionID(this);
            }

            /// <summary>
            /// Public way to turn a raw long into a key. FromValue(812) == FromValue(812) is true,
            /// and FromValue(0) gives a key whose Valid is false.
            /// </summary>
            public static SectionID FromValue(long val)
            {
                return new SectionID(val);
            }

            /// <summary>
            /// No schema is supplied. The XML form is set by ReadXml and WriteXml alone: a bare
            /// number as element text.
            /// </summary>
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Reads the element text as a string, which also moves the reader past the end tag,
            /// then parses it. For &lt;SectionID&gt;812&lt;/SectionID&gt;, m_val becomes 812. Text
            /// that is not a whole number, an empty element included, throws FormatException, and a
            /// value beyond the long range throws OverflowException; in both cases m_val keeps its
            /// old value.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long temp = System.Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = temp;
            }

            /// <summary>
            /// Compares the stored numbers only. An expression such as id == 812L does not use this
            /// operator: it compiles through the implicit conversion to long and the built-in long
            /// comparison.
            /// </summary>
            public static bool operator ==(SectionID a, SectionID b)
            {
                return (a.m_val).Equals(b.m_val);
            }

            public static bool operator !=(SectionID a, SectionID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Accepts a boxed int, a boxed long or another SectionID and compares numbers, so a
            /// stored 5 equals (object)5 and (object)5L. Any other type, such as a boxed short 5 or
            /// the string "5", gives false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);

                if (obj is Int64)
                    return (m_val == (long)obj);

                if (obj is SectionID)
                    return (m_val == ((SectionID)obj).m_val);

                return false;
            }

            /// <summary>
            /// An int argument widens to long and is handled here rather than by the object
            /// overload. id.Equals(812) is therefore a plain numeric comparison.
            /// </summary>
            public bool Equals(long p)
            {
                if ((object)p == null)
                    return false;

                return (this.m_val == p);
            }

            /// <summary>
            /// Hashes the stored number, matching ==, so equal keys fall into the same bucket of a
            /// dictionary or set.
            /// </summary>
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// False only for a stored zero, which is also the state of default(SectionID) and of
            /// an unassigned field of this type. Any other value counts as valid, negatives
            /// included.
            /// </summary>
            public bool Valid
            {
                get { return !0L.Equals(m_val); }
            }

            /// <summary>
            /// Decimal text of the number, the same text that WriteXml emits.
            /// </summary>
            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Implicit, so a SectionID can be passed wherever a long is expected. No conversion
            /// exists in the other direction, so a raw long never becomes a key without FromValue
            /// or a constructor.
            /// </summary>
            public static implicit operator long(SectionID p)
            {
                return p.m_val;
            }
            /// <summary>
            /// Read-only access to the same number that the implicit conversion returns.
            /// </summary>
            public long Value
            {
                get { return m_val; }
            }

            /// <summary>
            /// Writes only the text content; the surrounding element is written by the caller, such
            /// as XmlSerializer. A key holding 812 appears as 812 between the tags, and ReadXml
            /// parses that back to an equal key.
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            /// <summary>
            /// The wrapped key number. Zero means no key, as Valid reports.
            /// </summary>
            long m_val;
        };// SectionID

        #endregion

        #region RptGrpID
        public partial struct RptGrpID : IXmlSerializable
        {
            /// <summary>
            /// Equality on the stored int. A comparison with a raw int, as in id == 3, compiles
            /// through the implicit conversion to int instead of through this operator.
            /// </summary>
            public static bool operator ==(RptGrpID a, RptGrpID b)
            {
                return (a.m_val).Equals(b.m_val);
            }

            /// <summary>
            /// Defined as the negation of ==, so the two operators never disagree.
            /// </summary>
            public static bool operator !=(RptGrpID a, RptGrpID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Matches a boxed int or long by numeric value, and another RptGrpID by its stored
            /// number. For a stored 3, Equals((object)3L) is true while Equals((object)"3") is
            /// false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);

                if (obj is Int64)
                    return (m_val == (long)obj);

                if (obj is RptGrpID)
                    return (m_val == ((RptGrpID)obj).m_val);

                return false;
            }

            /// <summary>
            /// Takes an int, so a long argument picks the object overload and is boxed instead.
            /// id.Equals(3L) still comes out true through the Int64 branch there.
            /// </summary>
            public bool Equals(int p)
            {
                if ((object)p == null)
                    return false;

                return (this.m_val == p);
            }

            /// <summary>
            /// The hash of an int is the int itself, so a RptGrpID holding 3 hashes to 3,
            /// consistent with ==.
            /// </summary>
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// Zero is the unset key: a default RptGrpID reports false here.
            /// </summary>
            public bool Valid
            {
                get { return !0.Equals(m_val); }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Lets a RptGrpID stand in for an int, for example in arithmetic or as a list index,
            /// without a cast.
            /// </summary>
            public static implicit operator int(RptGrpID p)
            {
                return p.m_val;
            }
            /// <summary>
            /// The same number as the implicit conversion, for callers that want it spelled out.
            /// </summary>
            public int Value
            {
                get { return m_val; }
            }
        };// RptGrpID
        #endregion

        #region ScheduleID
        /// <summary>
        /// ScheduleID wraps an int key and has no public factory. Code outside the assembly gets
        /// one by copying, by default initialisation, or by ReadXml.
        /// </summary>
        public struct ScheduleID : IXmlSerializable
        {
            public ScheduleID(ScheduleID p)
            {
                m_val = p.m_val;
            }

            /// <summary>
            /// Internal wrapper for a raw int, with no range check.
            /// </summary>
            internal ScheduleID(int val)
            {
                m_val = val;
            }

            /// <summary>
            /// Same result as assigning the struct; the copy is independent of this instance.
            /// </summary>
            public ScheduleID Copy()
            {
                return new ScheduleID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Parses the element text into an int. &lt;ScheduleID&gt;12&lt;/ScheduleID&gt; gives
            /// 12. "3000000000" exceeds Int32.MaxValue and throws OverflowException, and "12.5"
            /// throws FormatException.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int temp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = temp;
            }


            public static bool operator ==(ScheduleID a, ScheduleID b)
            {
                return (a.m_val).Equals(b.m_val);
            }

            public static bool operator !=(ScheduleID a, ScheduleID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// A boxed long is compared after widening the stored int, so a ScheduleID of 12 equals
            /// both (object)12L and (object)12. A boxed ScheduleInstanceID of 12 does not match,
            /// because the only key type recognised here is ScheduleID.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);

                if (obj is Int64)
                    return (m_val == (long)obj);

                if (obj is ScheduleID)
                    return (m_val == ((ScheduleID)obj).m_val);

                return false;
            }

            /// <summary>
            /// id.Equals(12) resolves to this overload rather than to the object one, so no type
            /// test takes place.
            /// </summary>
            public bool Equals(int p)
            {
                if ((object)p == null)
                    return false;

                return (this.m_val == p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// True for any nonzero number. A freshly declared ScheduleID field holds 0 and so
            /// reads as not valid.
            /// </summary>
            public bool Valid
            {
                get { return !0.Equals(m_val); }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// One-way conversion: a ScheduleID converts to int implicitly, but an int never
            /// converts to a ScheduleID.
            /// </summary>
            public static implicit operator int(ScheduleID p)
            {
                return p.m_val;
            }
            public int Value
            {
                get { return m_val; }
            }

            /// <summary>
            /// Writes the decimal text of the number, which ReadXml reverses.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            int m_val;
        }; // ScheduleID
        #endregion

        #region ScheduleInstanceID
        /// <summary>
        /// ScheduleInstanceID wraps an int and works like ScheduleID, but it is a separate type, so
        /// the compiler rejects passing one where the other is expected.
        /// </summary>
        public struct ScheduleInstanceID : IXmlSerializable
        {
            public ScheduleInstanceID(ScheduleInstanceID p)
            {
                m_val = p.m_val;
            }

            internal ScheduleInstanceID(int val)
            {
                m_val = val;
            }

            public ScheduleInstanceID Copy()
            {
                return new ScheduleInstanceID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Parses the element text. A value such as "-4" is accepted and stored, and Valid
                // then reports true, because only zero counts as unset.
                int temp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = temp;
            }

            /// <summary>
            /// Equality by stored int. Comparing with a ScheduleID does not use this operator: it
            /// compiles through both implicit int conversions and then compares the raw numbers.
            /// </summary>
            public static bool operator ==(ScheduleInstanceID a, ScheduleInstanceID b)
            {
                return (a.m_val).Equals(b.m_val);
            }

            public static bool operator !=(ScheduleInstanceID a, ScheduleInstanceID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Checks int before long. Either way the result is a numeric comparison of the stored
            /// int with the boxed value.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);

                if (obj is Int64)
                    return (m_val == (long)obj);

                if (obj is ScheduleInstanceID)
                    return (m_val == ((ScheduleInstanceID)obj).m_val);

                return false;
            }

            public bool Equals(int p)
            {
                if ((object)p == null)
                    return false;

                return (this.m_val == p);
            }

            /// <summary>
            /// Two ScheduleInstanceIDs with the same number produce the same hash.
            /// </summary>
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public bool Valid
            {
                get { return !0.Equals(m_val); }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Together with the built-in int operators, this implicit conversion also lets
            /// instanceId &lt; 10 compile.
            /// </summary>
            public static implicit operator int(ScheduleInstanceID p)
            {
                return p.m_val;
            }
            public int Value
            {
                get { return m_val; }
            }

            /// <summary>
            /// Emits the number only; the element name comes from the caller.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            int m_val;
        };// ScheduleInstanceID
        #endregion

        #region SecAuthKeyID
        /// <summary>
        /// SecAuthKeyID wraps a long key, so values above Int32.MaxValue, such as 5000000000, are
        /// held and pass through XML unchanged.
        /// </summary>
        public struct SecAuthKeyID : IXmlSerializable
        {
            public SecAuthKeyID(SecAuthKeyID p)
            {
                m_val = p.m_val;
            }

            /// <summary>
            /// Internal, and this type has no public FromValue, so other assemblies cannot wrap a
            /// raw long into one directly.
            /// </summary>
            internal SecAuthKeyID(long val)
            {
                m_val = val;
            }

            public SecAuthKeyID Copy()
            {
                return new SecAuthKeyID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Long parsing: "5000000000" reads back as 5000000000, while anything beyond
            /// Int64.MaxValue throws OverflowException.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long temp = System.Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = temp;
            }

            public static bool operator ==(SecAuthKeyID a, SecAuthKeyID b)
            {
                return (a.m_val).Equals(b.m_val);
            }

            public static bool operator !=(SecAuthKeyID a, SecAuthKeyID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// A boxed int is unboxed as int and widened, so (object)7 and (object)7L both match a
            /// stored 7.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);

                if (obj is Int64)
                    return (m_val == (long)obj);

                if (obj is SecAuthKeyID)
                    return (m_val == ((SecAuthKeyID)obj).m_val);

                return false;
            }

            /// <summary>
            /// An int argument widens to long and is handled here. A boxed value of any kind goes
            /// to the object overload instead.
            /// </summary>
            public bool Equals(long p)
            {
                if ((object)p == null)
                    return false;

                return (this.m_val == p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// Compares against 0L, so any nonzero long is valid, including negative numbers.
            /// </summary>
            public bool Valid
            {
                get { return !0L.Equals(m_val); }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Converts implicitly to long only. Assigning a SecAuthKeyID to an int variable does
            /// not compile without a cast.
            /// </summary>
            public static implicit operator long(SecAuthKeyID p)
            {
                return p.m_val;
            }
            public long Value
            {
                get { return m_val; }
            }

            /// <summary>
            /// Writes the long as decimal text for ReadXml to parse back.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            long m_val;
        };// SecAuthKeyID
        #endregion

        #region SecRecAuthKeyID
        /// <summary>
        /// SecRecAuthKeyID is a long key with the same members as SecAuthKeyID. Because they are
        /// separate types, Equals(object) returns false between the two even when their numbers
        /// match.
        /// </summary>
        public struct SecRecAuthKeyID : IXmlSerializable
        {
            public SecRecAuthKeyID(SecRecAuthKeyID p)
            {
                m_val = p.m_val;
            }

            /// <summary>
            /// Stores the long exactly. A zero key can be built this way, and it then reports Valid
            /// as false.
            /// </summary>
            internal SecRecAuthKeyID(long val)
            {
                m_val = val;
            }

            public SecRecAuthKeyID Copy()
            {
                return new SecRecAuthKeyID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Leaves the reader past the element's end tag, ready for the next sibling, and
            /// replaces m_val with the parsed number.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long temp = System.Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = temp;
            }

            public static bool operator ==(SecRecAuthKeyID a, SecRecAuthKeyID b)
            {
                return (a.m_val).Equals(b.m_val);
            }

            public static bool operator !=(SecRecAuthKeyID a, SecRecAuthKeyID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Compares by number against a boxed int, a boxed long or another SecRecAuthKeyID.
            /// Every other argument, null included, gives false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);

                if (obj is Int64)
                    return (m_val == (long)obj);

                if (obj is SecRecAuthKeyID)
                    return (m_val == ((SecRecAuthKeyID)obj).m_val);

                return false;
            }

            public bool Equals(long p)
            {
                if ((object)p == null)
                    return false;

                return (this.m_val == p);
            }

            /// <summary>
            /// A long's hash folds its high and low 32 bits together, so distinct keys can share a
            /// hash code; Equals still tells them apart.
            /// </summary>
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// False only when the stored long is zero, as in a default instance.
            /// </summary>
            public bool Valid
            {
                get { return !0L.Equals(m_val); }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Yields the raw long for code that works with plain numbers.
            /// </summary>
            public static implicit operator long(SecRecAuthKeyID p)
            {
                return p.m_val;
            }
            public long Value
            {
                get { return m_val; }
            }

            /// <summary>
            /// A key holding 42 is written as the text 42, and ReadXml turns that back into an
            /// equal key.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            long m_val;
        };// SecRecAuthKeyID
        #endregion

        #region SecureDetailID
        /// <summary>
        /// SecureDetailID wraps a long key. It is built internally or by copying, and it is filled
        /// from XML through ReadXml.
        /// </summary>
        public struct SecureDetailID : IXmlSerializable
        {
            public SecureDetailID(SecureDetailID p)
            {
                m_val = p.m_val;
            }

            /// <summary>
            /// Internal constructor taking the raw long, with no validation.
            /// </summary>
            internal SecureDetailID(long val)
            {
                m_val = val;
            }
            /// <summary>
            /// Returns an independent copy with the same number.
            /// </summary>
            public SecureDetailID Copy()
            {
                return new SecureDetailID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Parses the element text as a long. "-1" is stored as -1 and is valid; an empty
            /// element throws FormatException.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long temp = System.Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = temp;
            }

            public static bool operator ==(SecureDetailID a, SecureDetailID b)
            {
                return (a.m_val).Equals(b.m_val);
            }

            public static bool operator !=(SecureDetailID a, SecureDetailID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// For a stored 100, Equals((object)100) and Equals((object)100L) are true, and
            /// Equals((object)100.0) is false, because a boxed double matches no branch.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);

                if (obj is Int64)
                    return (m_val == (long)obj);

                if (obj is SecureDetailID)
                    return (m_val == ((SecureDetailID)obj).m_val);

                return false;
            }

            /// <summary>
            /// An exact numeric comparison with a raw long.
            /// </summary>
            public bool Equals(long p)
            {
                if ((object)p == null)
                    return false;

                return (this.m_val == p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// Zero marks an unset SecureDetailID; every other value passes.
            /// </summary>
            public bool Valid
            {
                get { return !0L.Equals(m_val); }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// The implicit conversion to long lets a SecureDetailID be used directly where a long
            /// is expected.
            /// </summary>
            public static implicit operator long(SecureDetailID p)
            {
                return p.m_val;
            }
            public long Value
            {
                get { return m_val; }
            }

            /// <summary>
            /// Produces the same text as ToString, so the XML form and the string form agree.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            long m_val;
        };// SecureDetailID
        #endregion

        #region SerNumID
        /// <summary>
        /// SerNumID wraps an int key and has no public factory; outside the assembly it comes from
        /// copying, a default value or ReadXml.
        /// </summary>
        public struct SerNumID : IXmlSerializable
        {
            public SerNumID(SerNumID p)
            {
                m_val = p.m_val;
            }

            internal SerNumID(int val)
            {
                m_val = val;
            }

            public SerNumID Copy()
            {
                return new SerNumID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Parses into an int. "2147483647" fits, while "2147483648" throws OverflowException
            /// and leaves m_val unchanged.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int temp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = temp;
            }


            public static bool operator ==(SerNumID a, SerNumID b)
            {
                return (a.m_val).Equals(b.m_val);
            }

            public static bool operator !=(SerNumID a, SerNumID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// A boxed int compares directly. A boxed long compares after widening, so a stored 9
            /// equals (object)9L, but a stored 9 never equals a boxed long beyond the int range.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);

                if (obj is Int64)
                    return (m_val == (long)obj);

                if (obj is SerNumID)
                    return (m_val == ((SerNumID)obj).m_val);

                return false;
            }

            /// <summary>
            /// Handles int arguments. A long argument goes to the object overload instead.
            /// </summary>
            public bool Equals(int p)
            {
                if ((object)p == null)
                    return false;

                return (this.m_val == p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// A SerNumID of 0 is not valid; any other int is.
            /// </summary>
            public bool Valid
            {
                get { return !0.Equals(m_val); }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Converts one way only: from SerNumID to int.
            /// </summary>
            public static implicit operator int(SerNumID p)
            {
                return p.m_val;
            }
            public int Value
            {
                get { return m_val; }
            }

            /// <summary>
            /// Writes the int as text; the caller writes the surrounding element.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            int m_val;
        };// SerNumID
        #endregion

        #region ServiceAlertID
        /// <summary>
        /// ServiceAlertID wraps a long key and offers a public FromValue, so code outside the
        /// assembly can create one from a raw number.
        /// </summary>
        public struct ServiceAlertID : IXmlSerializable
        {
            public ServiceAlertID(ServiceAlertID p)
            {
                m_val = p.m_val;
            }

            internal ServiceAlertID(long val)
            {
                m_val = val;
            }
            public ServiceAlertID Copy()
            {
                return new ServiceAlertID(this);
            }
            /// <summary>
            /// Wraps the given long unchanged. FromValue(0).Valid is false, and FromValue(15) ==
            /// FromValue(15) is true.
            /// </summary>
            public static ServiceAlertID FromValue(long val)
            {
                return new ServiceAlertID(val);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Parses the element text into a long and overwrites the current value, so calling it
            /// on an existing key replaces that key's number.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long temp = System.Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = temp;
            }

            public static bool operator ==(ServiceAlertID a, ServiceAlertID b)
            {
                return (a.m_val).Equals(b.m_val);
            }

            public static bool operator !=(ServiceAlertID a, ServiceAlertID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Int is checked first, then long, then ServiceAlertID. A stored 15 matches
            /// (object)15, (object)15L and another ServiceAlertID of 15.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);

                if (obj is Int64)
                    return (m_val == (long)obj);

                if (obj is ServiceAlertID)
                    return (m_val == ((ServiceAlertID)obj).m_val);

                return false;
            }

            public bool Equals(long p)
            {
                if ((object)p == null)
                    return false;

                return (this.m_val == p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// Zero means no alert key, including the default ServiceAlertID.
            /// </summary>
            public bool Valid
            {
                get { return !0L.Equals(m_val); }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// The implicit long conversion also lets alertId &gt; 0 compile through the built-in
            /// long comparison.
            /// </summary>
            public static implicit operator long(ServiceAlertID p)
            {
                return p.m_val;
            }
            public long Value
            {
                get { return m_val; }
            }

            /// <summary>
            /// Number text only, the inverse of ReadXml.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            long m_val;
        };// ServiceAlertID
        #endregion

        #region ServiceChargeGroupID
        /// <summary>
        /// ServiceChargeGroupID wraps an int key. Instances come from the internal constructor,
        /// from copying, from a default value or from ReadXml.
        /// </summary>
        public struct ServiceChargeGroupID : IXmlSerializable
        {
            public ServiceChargeGroupID(ServiceChargeGroupID p)
            {
                m_val = p.m_val;
            }

            internal ServiceChargeGroupID(int val)
            {
                m_val = val;
            }

            public ServiceChargeGroupID Copy()
            {
                return new ServiceChargeGroupID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Parses the element text into an int.
            /// &lt;ServiceChargeGroupID&gt;4&lt;/ServiceChargeGroupID&gt; gives 4, and non-numeric
            /// text throws FormatException.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int temp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = temp;
            }

            public static bool operator ==(ServiceChargeGroupID a, ServiceChargeGroupID b)
            {
                return (a.m_val).Equals(b.m_val);
            }

            public static bool operator !=(ServiceChargeGroupID a, ServiceChargeGroupID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Compares the stored int with a boxed int, a boxed long or another
            /// ServiceChargeGroupID. A boxed ServiceChargeGroupDetailID with the same number does
            /// not match.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);

                if (obj is Int64)
                    return (m_val == (long)obj);

                if (obj is ServiceChargeGroupID)
                    return (m_val == ((ServiceChargeGroupID)obj).m_val);

                return false;
            }

            public bool Equals(int p)
            {
                if ((object)p == null)
                    return false;

                return (this.m_val == p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// A default ServiceChargeGroupID holds 0 and reads as not valid.
            /// </summary>
            public bool Valid
            {
                get { return !0.Equals(m_val); }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Lets the key be used as a plain int without a cast.
            /// </summary>
            public static implicit operator int(ServiceChargeGroupID p)
            {
                return p.m_val;
            }
            public int Value
            {
                get { return m_val; }
            }

            /// <summary>
            /// Writes the int as text for the serializer.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            int m_val;
        };// ServiceChargeGroupID
        #endregion

        #region ServiceChargeGroupDetailID
        /// <summary>
        /// ServiceChargeGroupDetailID is a separate int key type from ServiceChargeGroupID, so the
        /// compiler stops the two from being swapped in method arguments.
        /// </summary>
        public struct ServiceChargeGroupDetailID : IXmlSerializable
        {
            public ServiceChargeGroupDetailID(ServiceChargeGroupDetailID p)
            {
                m_val = p.m_val;
            }

            internal ServiceChargeGroupDetailID(int val)
            {
                m_val = val;
            }

            public ServiceChargeGroupDetailID Copy()
            {
                return new ServiceChargeGroupDetailID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Reads and parses the element text, then stores it. A value beyond the int range
            /// throws OverflowException.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int temp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = temp;
            }

            public static bool operator ==(ServiceChargeGroupDetailID a, ServiceChargeGroupDetailID b)
            {
                return (a.m_val).Equals(b.m_val);
            }

            public static bool operator !=(ServiceChargeGroupDetailID a, ServiceChargeGroupDetailID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Matching is by number for a boxed int or long, and by stored number for another
            /// ServiceChargeGroupDetailID; other types give false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);

                if (obj is Int64)
                    return (m_val == (long)obj);

                if (obj is ServiceChargeGroupDetailID)
                    return (m_val == ((ServiceChargeGroupDetailID)obj).m_val);

                return false;
            }

            public bool Equals(int p)
            {
                if ((object)p == null)
                    return false;

                return (this.m_val == p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// Only zero is invalid.
            /// </summary>
            public bool Valid
            {
                get { return !0.Equals(m_val); }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// An implicit conversion to int, with no conversion back.
            /// </summary>
            public static implicit operator int(ServiceChargeGroupDetailID p)
            {
                return p.m_val;
            }
            public int Value
            {
                get { return m_val; }
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            int m_val;
        };// ServiceChargeGroupDetailID
        #endregion

        #region ServiceHostID
        /// <summary>
        /// ServiceHostID wraps an int key. Because an int's hash is the int itself, a host key of 9
        /// hashes to 9.
        /// </summary>
        public struct ServiceHostID : IXmlSerializable
        {
            public ServiceHostID(ServiceHostID p)
            {
                m_val = p.m_val;
            }

            internal ServiceHostID(int val)
            {
                m_val = val;
            }

            public ServiceHostID Copy()
            {
                return new ServiceHostID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Stores the parsed int from the element text, and the reader moves past the element.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int temp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = temp;
            }

            public static bool operator ==(ServiceHostID a, ServiceHostID b)
            {
                return (a.m_val).Equals(b.m_val);
            }

            public static bool operator !=(ServiceHostID a, ServiceHostID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// A stored 9 equals (object)9 and (object)9L; a boxed ServiceID of 9 gives false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);

                if (obj is Int64)
                    return (m_val == (long)obj);

                if (obj is ServiceHostID)
                    return (m_val == ((ServiceHostID)obj).m_val);

                return false;
            }

            public bool Equals(int p)
            {
                if ((object)p == null)
                    return false;

                return (this.m_val == p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// True for nonzero host keys only.
            /// </summary>
            public bool Valid
            {
                get { return !0.Equals(m_val); }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// A one-way implicit conversion to int.
            /// </summary>
            public static implicit operator int(ServiceHostID p)
            {
                return p.m_val;
            }
            public int Value
            {
                get { return m_val; }
            }

            /// <summary>
            /// Writes the decimal text of the stored int.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            int m_val;
        };// ServiceHostID
        #endregion

        #region ServiceID
        /// <summary>
        /// ServiceID wraps an int key and has a public FromValue, unlike most of the int keys here.
        /// </summary>
        public struct ServiceID : IXmlSerializable
        {
            public ServiceID(ServiceID p)
            {
                m_val = p.m_val;
            }

            internal ServiceID(int val)
            {
                m_val = val;
            }

            public ServiceID Copy()
            {
                return new ServiceID(this);
            }

            /// <summary>
            /// Wraps the raw int as given. FromValue(0) yields a key with Valid false, the same as
            /// default(ServiceID).
            /// </summary>
            public static ServiceID FromValue(int val)
            {
                return new ServiceID(val);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Parses into an int. "7" gives 7, and "abc" throws FormatException before m_val is
            /// touched.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int temp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = temp;
            }

            public static bool operator ==(ServiceID a, ServiceID b)
            {
                return (a.m_val).Equals(b.m_val);
            }

            public static bool operator !=(ServiceID a, ServiceID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Numeric comparison against a boxed int, a boxed long or another ServiceID; every
            /// other type gives false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);

                if (obj is Int64)
                    return (m_val == (long)obj);

                if (obj is ServiceID)
                    return (m_val == ((ServiceID)obj).m_val);

                return false;
            }

            public bool Equals(int p)
            {
                if ((object)p == null)
                    return false;

                return (this.m_val == p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// Only zero is invalid.
            /// </summary>
            public bool Valid
            {
                get { return !0.Equals(m_val); }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Gives the raw int back; FromValue goes the other way.
            /// </summary>
            public static implicit operator int(ServiceID p)
            {
                return p.m_val;
            }
            public int Value
            {
                get { return m_val; }
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            int m_val;
        };// ServiceID
        #endregion

        #region ServingPeriodID
        public partial struct ServingPeriodID : IXmlSerializable
        {
            /// <summary>
            /// Copies the stored int from another ServingPeriodID.
            /// </summary>
            public ServingPeriodID(ServingPeriodID p)
            {
                m_val = p.m_val;
            }

            /// <summary>
            /// Internal constructor taking the raw int as given.
            /// </summary>
            internal ServingPeriodID(int val)
            {
                m_val = val;
            }
            /// <summary>
            /// Returns an independent copy built by the copy constructor.
            /// </summary>
            public ServingPeriodID Copy()
            {
                return new ServingPeriodID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Parses the element text into an int and overwrites m_val. An out-of-range or
            /// non-numeric value throws and leaves m_val unchanged.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int temp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = temp;
            }
            /// <summary>
            /// The wrapped serving period number.
            /// </summary>
            int m_val;
        };// ServingPeriodID
        #endregion

        #region RptParamID
        /// <summary>
        /// RptParamID wraps an int key. Its WriteXml sits next to ReadXml, and the two form the
        /// round trip of the number as element text.
        /// </summary>
        public struct RptParamID : IXmlSerializable
        {
            public RptParamID(RptParamID p)
            {
                m_val = p.m_val;
            }

            internal RptParamID(int val)
            {
                m_val = val;
            }

            public RptParamID Copy()
            {
                return new RptParamID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// &lt;RptParamID&gt;21&lt;/RptParamID&gt; sets m_val to 21. A value such as "21x"
            /// throws FormatException.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int temp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = temp;
            }

            /// <summary>
            /// Writes 21 for a key holding 21, which ReadXml parses back to an equal key.
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(RptParamID a, RptParamID b)
            {
                return (a.m_val).Equals(b.m_val);
            }

            public static bool operator !=(RptParamID a, RptParamID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// A boxed long is compared after widening the stored int, so a stored 21 equals
            /// (object)21L.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);

                if (obj is Int64)
                    return (m_val == (long)obj);

                if (obj is RptParamID)
                    return (m_val == ((RptParamID)obj).m_val);

                return false;
            }

            public bool Equals(int p)
            {
                if ((object)p == null)
                    return false;

                return (this.m_val == p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// Zero marks an unset report parameter key.
            /// </summary>
            public bool Valid
            {
                get { return !0.Equals(m_val); }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Gives the raw int for use wherever an int is accepted.
            /// </summary>
            public static implicit operator int(RptParamID p)
            {
                return p.m_val;
            }
            public int Value
            {
                get { return m_val; }
            }

            int m_val;
        };// RptParamID
        #endregion

        #region RvcGroupID
        /// <summary>
        /// RvcGroupID wraps an int key, with the same members and rules as the other int keys in
        /// DbKey.
        /// </summary>
        public struct RvcGroupID : IXmlSerializable
        {
            public RvcGroupID(RvcGroupID p)
            {
                m_val = p.m_val;
            }

            internal RvcGroupID(int val)
            {
                m_val = val;
            }

            public RvcGroupID Copy()
            {
                return new RvcGroupID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Reads the element text and parses it as an int; the reader ends up past the element.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int temp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = temp;
            }

            /// <summary>
            /// Number text only; the caller supplies the element name.
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(RvcGroupID a, RvcGroupID b)
            {
                return (a.m_val).Equals(b.m_val);
            }

            public static bool operator !=(RvcGroupID a, RvcGroupID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Compares by number with a boxed int or long; a boxed RvcGroupRvcID of the same
            /// number gives false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);

                if (obj is Int64)
                    return (m_val == (long)obj);

                if (obj is RvcGroupID)
                    return (m_val == ((RvcGroupID)obj).m_val);

                return false;
            }

            public bool Equals(int p)
            {
                if ((object)p == null)
                    return false;

                return (this.m_val == p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// A default RvcGroupID is not valid because it holds 0.
            /// </summary>
            public bool Valid
            {
                get { return !0.Equals(m_val); }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator int(RvcGroupID p)
            {
                return p.m_val;
            }
            public int Value
            {
                get { return m_val; }
            }

            int m_val;
        }; // RvcGroupID
        #endregion

        #region RvcGroupRvcID
        /// <summary>
        /// RvcGroupRvcID wraps an int key and is kept apart from RvcGroupID as its own type.
        /// </summary>
        public struct RvcGroupRvcID : IXmlSerializable
        {
            public RvcGroupRvcID(RvcGroupRvcID p)
            {
                m_val = p.m_val;
            }

            internal RvcGroupRvcID(int val)
            {
                m_val = val;
            }

            public RvcGroupRvcID Copy()
            {
                return new RvcGroupRvcID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Parses the element text into an int. Overflow and format errors are thrown before
            /// m_val changes.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int temp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = temp;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// Equality only between two RvcGroupRvcIDs. Comparing with an RvcGroupID compiles
            /// through both implicit int conversions and compares raw numbers.
            /// </summary>
            public static bool operator ==(RvcGroupRvcID a, RvcGroupRvcID b)
            {
                return (a.m_val).Equals(b.m_val);
            }

            public static bool operator !=(RvcGroupRvcID a, RvcGroupRvcID b)
            {
                return !(a == b);
            }

            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);

                if (obj is Int64)
                    return (m_val == (long)obj);

                if (obj is RvcGroupRvcID)
                    return (m_val == ((RvcGroupRvcID)obj).m_val);

                return false;
            }

            public bool Equals(int p)
            {
                if ((object)p == null)
                    return false;

                return (this.m_val == p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// Only zero is invalid.
            /// </summary>
            public bool Valid
            {
                get { return !0.Equals(m_val); }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator int(RvcGroupRvcID p)
            {
                return p.m_val;
            }
            public int Value
            {
                get { return m_val; }
            }

            int m_val;
        }; // RvcGroupRvcID
        #endregion

        #region SeatingLimitID
        /// <summary>
        /// SeatingLimitID wraps a long key and offers a public FromValue for creating one from a
        /// raw number.
        /// </summary>
        public struct SeatingLimitID : IXmlSerializable
        {
            public SeatingLimitID(SeatingLimitID p)
            {
                m_val = p.m_val;
            }

            internal SeatingLimitID(long val)
            {
                m_val = val;
            }

            public SeatingLimitID Copy()
            {
                return new SeatingLimitID(this);
            }
            /// <summary>
            /// Wraps the given long unchanged. FromValue(3000000000).Value returns 3000000000, a
            /// number that the int-based keys could not hold.
            /// </summary>
            public static SeatingLimitID FromValue(long val)
            {
                return new SeatingLimitID(val);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Long parsing of the element text. "-5" is accepted and stored, and a value beyond
            /// the long range throws OverflowException.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long temp = System.Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = temp;
            }

            public static bool operator ==(SeatingLimitID a, SeatingLimitID b)
            {
                return (a.m_val).Equals(b.m_val);
            }

            public static bool operator !=(SeatingLimitID a, SeatingLimitID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// A stored 30 equals (object)30 and (object)30L; a boxed string or any other key type
            /// gives false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);

                if (obj is Int64)
                    return (m_val == (long)obj);

                if (obj is SeatingLimitID)
                    return (m_val == ((SeatingLimitID)obj).m_val);

                return false;
            }

            public bool Equals(long p)
            {
                if ((object)p == null)
                    return false;

                return (this.m_val == p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// False only for zero, which is also what a default SeatingLimitID holds.
            /// </summary>
            public bool Valid
            {
                get { return !0L.Equals(m_val); }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Implicit conversion to long, with no conversion from long back to SeatingLimitID
            /// except FromValue.
            /// </summary>
            public static implicit operator long(SeatingLimitID p)
            {
                return p.m_val;
            }
            public long Value
            {
                get { return m_val; }
            }

            /// <summary>
            /// Writes the long as decimal text, which ReadXml reads back.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            long m_val;
        };// SeatingLimitID
        #endregion
    };// struct DbKey
}// namespace Elmetor.PosCore.DataStore.DbRecords
