/*
 * Declares, inside the DbKey struct, a set of key structs that each wrap one record number: a long
 * for most of them and an int for ChgTendParamID, ChkNumParamID and ClearTotalsID. Each struct is
 * its own type with an implicit conversion to its number but none back, so one key type cannot be
 * passed where another is expected; building one from a raw number goes through the internal
 * constructors or, for two of them, FromValue. Equality, hashing, ToString and Valid read only the
 * wrapped number, and Valid treats zero, the value a default instance holds, as unset.
 * XmlSerializer can round-trip each key as bare element text through WriteXml and ReadXml, which
 * format and parse that number.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public partial struct DbKey
    {
        #region CheckAlertID
        /// <summary>
        /// Holds one long number and nothing else, so a struct copy, assignment or boxing carries
        /// the whole key. A default instance holds zero and reports Valid as false.
        /// </summary>
        public struct CheckAlertID : IXmlSerializable
        {
            /// <summary>
            /// The only state. The constructors and ReadXml set it, ReadXml overwriting it in
            /// place, and every other member reads it.
            /// </summary>
            private long m_val;

            /// <summary>
            /// Copies the number from another instance. This gives the same result as plain
            /// assignment, because the number is the only field.
            /// </summary>
            public CheckAlertID(CheckAlertID p)
            {
                m_val = p.m_val;
            }

            /// <summary>
            /// Internal, so code outside this assembly cannot wrap an arbitrary long directly. It
            /// has to go through FromValue, copies or XML reading instead.
            /// </summary>
            internal CheckAlertID(long val)
            {
                m_val = val;
            }

            /// <summary>
            /// Returns a new instance holding the same number by way of the copy constructor.
            /// Calling ReadXml on one of them afterwards leaves the other as it was.
            /// </summary>
            public CheckAlertID Copy()
            {
                return new CheckAlertID(this);
            }

            #region IXmlSerializable Members
            /// <summary>
            /// XmlSerializer accepts null here for IXmlSerializable types, and no schema is
            /// produced for the key.
            /// </summary>
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Expects the reader on the start of the key's element. ReadElementContentAs reads the
            /// element's text and moves past its end tag, so the reader ends on the following node,
            /// which XmlSerializer requires once ReadXml returns.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                // The text is parsed with Convert.ToInt64 under the current culture. For example,
                // " 42 " gives 42, while empty text or letters throw FormatException and a number
                // beyond the long range throws OverflowException. In those cases the throw happens
                // before m_val is assigned.
                long a = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = a;
            }

            /// <summary>
            /// Writes only the number as text content, and XmlSerializer supplies the surrounding
            /// element that ReadXml later consumes. A value of 42 writes "42" and reads back as 42.
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            #endregion

            /// <summary>
            /// Compares the wrapped numbers only. Because of the implicit conversion to long,
            /// comparing with a plain long such as id == 5L also compiles, using the built-in long
            /// comparison.
            /// </summary>
            public static bool operator ==(CheckAlertID a, CheckAlertID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(CheckAlertID a, CheckAlertID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Accepts a boxed int, a boxed long or another CheckAlertID; any other argument, null
            /// included, returns false. For a key holding 5, Equals((object)5), Equals((object)5L)
            /// and Equals((object)copy) are all true.
            /// </summary>
            public override bool Equals(object obj)
            {
                // The unboxed int is widened to long for the comparison, so a boxed 5 matches a
                // stored 5L.
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                // Keys of other struct types fail this type test even with the same number, so a
                // CheckDetailID holding 5 never equals a CheckAlertID holding 5 here.
                return obj is CheckAlertID && m_val == ((CheckAlertID)obj).m_val;
            }

            /// <summary>
            /// Avoids boxing. An int argument converts implicitly to long and binds here rather
            /// than to Equals(object).
            /// </summary>
            public bool Equals(long p)
            {
                return m_val == p;
            }

            /// <summary>
            /// Instances that compare equal share m_val and therefore the same hash, so these keys
            /// behave consistently in dictionaries and hash sets.
            /// </summary>
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// Zero marks an unset key: default(CheckAlertID) and FromValue(0) are invalid, while
            /// any other number, negative ones included, counts as valid.
            /// </summary>
            public bool Valid
            {
                get { return m_val != 0; }
            }

            /// <summary>
            /// Produces the same text that WriteXml writes, for example "42" for 42.
            /// </summary>
            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Lets a key be used wherever a long is expected. There is no conversion in the other
            /// direction, so a raw long becomes a key only through a constructor or FromValue.
            /// </summary>
            public static implicit operator long(CheckAlertID p)
            {
                return p.m_val;
            }

            /// <summary>
            /// Returns the same number as the implicit conversion, for callers that want it spelled
            /// out.
            /// </summary>
            public long Value
            {
                get { return m_val; }
            }

            /// <summary>
            /// Public way to build a key from a stored number by wrapping the internal constructor.
            /// FromValue(0) yields a key whose Valid is false.
            /// </summary>
            public static CheckAlertID FromValue(long val)
            {
                return new CheckAlertID(val);
            }
        }
        #endregion
        #region CheckDetailID
        /// <summary>
        /// Same one-long layout and members as CheckAlertID, but a distinct type. The two never
        /// compare equal through Equals(object), even when their numbers match.
        /// </summary>
        public struct CheckDetailID : IXmlSerializable
        {
            private long m_val;

            public CheckDetailID(CheckDetailID p)
            {
                m_val = p.m_val;
            }

            internal CheckDetailID(long val)
            {
                m_val = val;
            }

            public CheckDetailID Copy()
            {
                return new CheckDetailID(this);
            }

            #region IXmlSerializable Members
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Consumes the whole element. An element with child elements makes
            /// ReadElementContentAs throw, and a failed parse leaves the current number in place.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long a = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = a;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            #endregion

            public static bool operator ==(CheckDetailID a, CheckDetailID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(CheckDetailID a, CheckDetailID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// The type tests run int, then long, then CheckDetailID. A boxed short or uint matches
            /// none of them and returns false even when the numbers agree.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is CheckDetailID && m_val == ((CheckDetailID)obj).m_val;
            }

            /// <summary>
            /// Calls with an int, short or byte bind here through implicit widening, so
            /// id.Equals(7) compares without boxing.
            /// </summary>
            public bool Equals(long p)
            {
                return m_val == p;
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// Checked against zero only, so a negative number read from XML still reports as
            /// valid.
            /// </summary>
            public bool Valid
            {
                get { return m_val != 0; }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator long(CheckDetailID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get { return m_val; }
            }

            /// <summary>
            /// Wraps val without a range check, so any long, negative ones included, becomes a key.
            /// </summary>
            public static CheckDetailID FromValue(long val)
            {
                return new CheckDetailID(val);
            }
        }
        #endregion
        #region CheckDetailOrdDvcID
        /// <summary>
        /// Wraps one long in the same way as the other long keys. Its raw-number constructor is
        /// internal, so outside code gets instances from default, copies or ReadXml.
        /// </summary>
        public struct CheckDetailOrdDvcID : IXmlSerializable
        {
            private long m_val;

            public CheckDetailOrdDvcID(CheckDetailOrdDvcID p)
            {
                m_val = p.m_val;
            }

            /// <summary>
            /// Stores val as given. Passing zero here produces a key whose Valid is false.
            /// </summary>
            internal CheckDetailOrdDvcID(long val)
            {
                m_val = val;
            }

            public CheckDetailOrdDvcID Copy()
            {
                return new CheckDetailOrdDvcID(this);
            }

            #region IXmlSerializable Members
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Mutates this instance: the parsed number replaces m_val, so any earlier copy of the
            /// key keeps its old number.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long a = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = a;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            #endregion

            public static bool operator ==(CheckDetailOrdDvcID a, CheckDetailOrdDvcID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(CheckDetailOrdDvcID a, CheckDetailOrdDvcID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Works like CheckAlertID's Equals. For a key holding 9, Equals((object)9) is true and
            /// Equals((object)"9") is false, since a string matches none of the type tests.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is CheckDetailOrdDvcID && m_val == ((CheckDetailOrdDvcID)obj).m_val;
            }

            public bool Equals(long p)
            {
                return m_val == p;
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// A default instance holds zero and so reports false here.
            /// </summary>
            public bool Valid
            {
                get { return m_val != 0; }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Unwraps to long, so the key can take part in long arithmetic and comparisons without
            /// a cast.
            /// </summary>
            public static implicit operator long(CheckDetailOrdDvcID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get { return m_val; }
            }
        }
        #endregion // CheckDetailOrdDvcID
        #region CheckDetailTaxID
        /// <summary>
        /// Another long-backed key, with the same equality, XML and validity rules as the other
        /// long keys in DbKey.
        /// </summary>
        public struct CheckDetailTaxID : IXmlSerializable
        {
            private long m_val;

            public CheckDetailTaxID(CheckDetailTaxID p)
            {
                m_val = p.m_val;
            }

            internal CheckDetailTaxID(long val)
            {
                m_val = val;
            }

            public CheckDetailTaxID Copy()
            {
                return new CheckDetailTaxID(this);
            }

            #region IXmlSerializable Members
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Parses the element text as a long. Leading and trailing whitespace is tolerated, but
            /// text with a decimal point such as "1.0" throws FormatException.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long a = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = a;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            #endregion

            public static bool operator ==(CheckDetailTaxID a, CheckDetailTaxID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(CheckDetailTaxID a, CheckDetailTaxID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Boxed int and long arguments are compared by value with the wrapped number, so this
            /// key equals the raw number it holds as well as any CheckDetailTaxID holding that
            /// number.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is CheckDetailTaxID && m_val == ((CheckDetailTaxID)obj).m_val;
            }

            public bool Equals(long p)
            {
                return m_val == p;
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// Zero is the only value treated as unset.
            /// </summary>
            public bool Valid
            {
                get { return m_val != 0; }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Gives the raw long, and passing the key to a parameter declared as long applies this
            /// conversion without a cast.
            /// </summary>
            public static implicit operator long(CheckDetailTaxID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get { return m_val; }
            }
        }
        #endregion
        #region ChgTendParamID
        /// <summary>
        /// Unlike the keys before it, wraps an int, so its conversion, Value and Equals overload
        /// use int, and ReadXml rejects numbers outside the int range.
        /// </summary>
        public struct ChgTendParamID : IXmlSerializable
        {
            /// <summary>
            /// Int storage ranges from int.MinValue to int.MaxValue, and the hash is the int's own
            /// hash.
            /// </summary>
            private int m_val;

            public ChgTendParamID(ChgTendParamID p)
            {
                m_val = p.m_val;
            }

            internal ChgTendParamID(int val)
            {
                m_val = val;
            }

            public ChgTendParamID Copy()
            {
                return new ChgTendParamID(this);
            }

            #region IXmlSerializable Members
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Handles the element the same way as the long keys do, but parses the text to int.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                // Convert.ToInt32 throws OverflowException for text such as "3000000000" and
                // FormatException for empty text. Either way m_val stays as it was.
                int a = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                m_val = a;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            #endregion

            public static bool operator ==(ChgTendParamID a, ChgTendParamID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(ChgTendParamID a, ChgTendParamID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Boxed longs are still accepted, because the stored int is widened for the
            /// comparison. A key holding 7 equals (object)7L but not (object)4294967303L, which
            /// would match only after truncation.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is ChgTendParamID && m_val == ((ChgTendParamID)obj).m_val;
            }

            /// <summary>
            /// Takes an int, so a call with a long argument cannot bind here. It falls back to
            /// Equals(object) after boxing, which reaches the long branch.
            /// </summary>
            public bool Equals(int p)
            {
                return m_val == p;
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public bool Valid
            {
                get { return m_val != 0; }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Converts to int rather than long. Since int widens implicitly to long, the key can
            /// still be used where a long is expected.
            /// </summary>
            public static implicit operator int(ChgTendParamID p)
            {
                return p.m_val;
            }

            public int Value
            {
                get { return m_val; }
            }
        }
        #endregion // ChgTendParamID
        #region ChkNumParamID
        /// <summary>
        /// Int-backed key that follows the same rules as ChgTendParamID: XML text must fit in an
        /// int, and zero means unset.
        /// </summary>
        public struct ChkNumParamID : IXmlSerializable
        {
            private int m_val;

            public ChkNumParamID(ChkNumParamID p)
            {
                m_val = p.m_val;
            }

            internal ChkNumParamID(int val)
            {
                m_val = val;
            }

            public ChkNumParamID Copy()
            {
                return new ChkNumParamID(this);
            }

            #region IXmlSerializable Members
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// For an element holding "-12", the key becomes -12 and still reports Valid, since
            /// only zero is unset.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int a = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                m_val = a;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            #endregion

            public static bool operator ==(ChkNumParamID a, ChkNumParamID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(ChkNumParamID a, ChkNumParamID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// The order of the type tests does not change the result, because a boxed value is at
            /// most one of int, long or ChkNumParamID. Anything else yields false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is ChkNumParamID && m_val == ((ChkNumParamID)obj).m_val;
            }

            /// <summary>
            /// True only when p equals the stored int, so id.Equals(0) is true exactly when Valid
            /// is false.
            /// </summary>
            public bool Equals(int p)
            {
                return m_val == p;
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// A key read from XML as "0" comes back invalid, the same as a default instance.
            /// </summary>
            public bool Valid
            {
                get { return m_val != 0; }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator int(ChkNumParamID p)
            {
                return p.m_val;
            }

            public int Value
            {
                get { return m_val; }
            }
        }
        #endregion // ChkNumParamID
        #region ClearTotalsID
        /// <summary>
        /// Int-backed key. Each instance carries one int and is copied in full on assignment.
        /// </summary>
        public struct ClearTotalsID : IXmlSerializable
        {
            private int m_val;

            public ClearTotalsID(ClearTotalsID p)
            {
                m_val = p.m_val;
            }

            internal ClearTotalsID(int val)
            {
                m_val = val;
            }

            public ClearTotalsID Copy()
            {
                return new ClearTotalsID(this);
            }

            #region IXmlSerializable Members
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Parses with the current culture, so within that culture the text WriteXml produces
            /// for any int reads back as the same int.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int a = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                m_val = a;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            #endregion

            public static bool operator ==(ClearTotalsID a, ClearTotalsID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(ClearTotalsID a, ClearTotalsID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Matches by number across three shapes: boxed int, boxed long and ClearTotalsID. A
            /// null argument fails all three tests and returns false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is ClearTotalsID && m_val == ((ClearTotalsID)obj).m_val;
            }

            public bool Equals(int p)
            {
                return m_val == p;
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// Default instances, keys read from "0" and keys built with the internal constructor
            /// from 0 all report false.
            /// </summary>
            public bool Valid
            {
                get { return m_val != 0; }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// There is no conversion from int back to the key, so going the other way needs the
            /// internal constructor.
            /// </summary>
            public static implicit operator int(ClearTotalsID p)
            {
                return p.m_val;
            }

            public int Value
            {
                get { return m_val; }
            }
        }
        #endregion // ClearTotalsID
        #region CmAccount
        /// <summary>
        /// Long-backed again. This and the remaining structs in DbKey use long storage and
        /// Convert.ToInt64 parsing.
        /// </summary>
        public struct CmAccountID : IXmlSerializable
        {
            private long m_val;

            public CmAccountID(CmAccountID p)
            {
                m_val = p.m_val;
            }

            internal CmAccountID(long val)
            {
                m_val = val;
            }

            public CmAccountID Copy()
            {
                return new CmAccountID(this);
            }

            #region IXmlSerializable Members
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Throws before assigning when parsing fails, so an error while reading this key
            /// leaves the previous number in place.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long a = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = a;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            #endregion

            public static bool operator ==(CmAccountID a, CmAccountID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(CmAccountID a, CmAccountID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// An int argument of 3 matches a key holding 3L, because (int)obj widens to long for
            /// the comparison.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is CmAccountID && m_val == ((CmAccountID)obj).m_val;
            }

            public bool Equals(long p)
            {
                return m_val == p;
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// The opposite of Equals(0L): true whenever m_val is nonzero.
            /// </summary>
            public bool Valid
            {
                get { return m_val != 0; }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator long(CmAccountID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get { return m_val; }
            }
        }
        #endregion // CmAccountID
        #region CmCashCountThresholdClassID
        /// <summary>
        /// Wraps one long. == and Equals(object) with another CmCashCountThresholdClassID agree,
        /// since both compare m_val, and GetHashCode follows the same number.
        /// </summary>
        public struct CmCashCountThresholdClassID : IXmlSerializable
        {
            private long m_val;

            public CmCashCountThresholdClassID(CmCashCountThresholdClassID p)
            {
                m_val = p.m_val;
            }

            internal CmCashCountThresholdClassID(long val)
            {
                m_val = val;
            }

            public CmCashCountThresholdClassID Copy()
            {
                return new CmCashCountThresholdClassID(this);
            }

            #region IXmlSerializable Members
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Expects text content only. For an element like &lt;x&gt;15&lt;/x&gt;, m_val becomes
            /// 15 and the reader moves past &lt;/x&gt;.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long a = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = a;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            #endregion

            public static bool operator ==(CmCashCountThresholdClassID a, CmCashCountThresholdClassID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(CmCashCountThresholdClassID a, CmCashCountThresholdClassID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Passing a boxed copy of this key type returns true for any instance with the same
            /// number, while boxed keys of other struct types return false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is CmCashCountThresholdClassID && m_val == ((CmCashCountThresholdClassID)obj).m_val;
            }

            public bool Equals(long p)
            {
                return m_val == p;
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public bool Valid
            {
                get { return m_val != 0; }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator long(CmCashCountThresholdClassID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get { return m_val; }
            }
        }
        #endregion // CmCashCountThresholdClassID
        #region CmCashCountThresholdID
        /// <summary>
        /// Long-backed key with the shared DbKey behaviour: equality by number only, zero as unset
        /// and XML as bare text.
        /// </summary>
        public struct CmCashCountThresholdID : IXmlSerializable
        {
            private long m_val;

            public CmCashCountThresholdID(CmCashCountThresholdID p)
            {
                m_val = p.m_val;
            }

            internal CmCashCountThresholdID(long val)
            {
                m_val = val;
            }

            public CmCashCountThresholdID Copy()
            {
                return new CmCashCountThresholdID(this);
            }

            #region IXmlSerializable Members
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Parsing uses the current culture. Non-negative numbers are written as plain digits,
            /// so they read back the same under any culture.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long a = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = a;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            #endregion

            public static bool operator ==(CmCashCountThresholdID a, CmCashCountThresholdID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(CmCashCountThresholdID a, CmCashCountThresholdID b)
            {
                return !(a == b);
            }

            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is CmCashCountThresholdID && m_val == ((CmCashCountThresholdID)obj).m_val;
            }

            public bool Equals(long p)
            {
                return m_val == p;
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// True for any nonzero number, negatives such as -1 included.
            /// </summary>
            public bool Valid
            {
                get { return m_val != 0; }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator long(CmCashCountThresholdID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get { return m_val; }
            }
        }
        #endregion // CmCashCountThresholdID
        #region CmCashPullThresholdID
        /// <summary>
        /// Holds a long. Since the struct is a value type, a method it is passed to gets its own
        /// copy, and ReadXml on that copy leaves the caller's key unchanged.
        /// </summary>
        public struct CmCashPullThresholdID : IXmlSerializable
        {
            private long m_val;

            public CmCashPullThresholdID(CmCashPullThresholdID p)
            {
                m_val = p.m_val;
            }

            internal CmCashPullThresholdID(long val)
            {
                m_val = val;
            }

            public CmCashPullThresholdID Copy()
            {
                return new CmCashPullThresholdID(this);
            }

            #region IXmlSerializable Members
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// An element holding "9223372036854775808", one past long.MaxValue, throws
            /// OverflowException here.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long a = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = a;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            #endregion

            public static bool operator ==(CmCashPullThresholdID a, CmCashPullThresholdID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(CmCashPullThresholdID a, CmCashPullThresholdID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Only boxed int and long values match without being this type. Any other boxed key
            /// must be a CmCashPullThresholdID to match.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is CmCashPullThresholdID && m_val == ((CmCashPullThresholdID)obj).m_val;
            }

            public bool Equals(long p)
            {
                return m_val == p;
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public bool Valid
            {
                get { return m_val != 0; }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator long(CmCashPullThresholdID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get { return m_val; }
            }
        }
        #endregion // CmCashPullThresholdID
        #region CmCashPullThresholdLevelID
        /// <summary>
        /// Wraps one long under the same rules as the other long keys, so two instances with the
        /// same number give the same result from every member here.
        /// </summary>
        public struct CmCashPullThresholdLevelID : IXmlSerializable
        {
            private long m_val;

            public CmCashPullThresholdLevelID(CmCashPullThresholdLevelID p)
            {
                m_val = p.m_val;
            }

            internal CmCashPullThresholdLevelID(long val)
            {
                m_val = val;
            }

            public CmCashPullThresholdLevelID Copy()
            {
                return new CmCashPullThresholdLevelID(this);
            }

            #region IXmlSerializable Members
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Whitespace around the digits is accepted, so text with spaces or line breaks around
            /// 8 reads as 8.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long a = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = a;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            #endregion

            public static bool operator ==(CmCashPullThresholdLevelID a, CmCashPullThresholdLevelID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(CmCashPullThresholdLevelID a, CmCashPullThresholdLevelID b)
            {
                return !(a == b);
            }

            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is CmCashPullThresholdLevelID && m_val == ((CmCashPullThresholdLevelID)obj).m_val;
            }

            public bool Equals(long p)
            {
                return m_val == p;
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// Zero means unset, and any other long, long.MinValue included, counts as valid.
            /// </summary>
            public bool Valid
            {
                get { return m_val != 0; }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator long(CmCashPullThresholdLevelID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get { return m_val; }
            }
        }
        #endregion // CmCashPullThresholdLevelID
        #region CmCountsheetGroupDetailID
        /// <summary>
        /// Long-backed key whose GetHashCode hashes the long. Numbers that differ in the upper 32
        /// bits can share a hash: 1 and 4294967296 both hash to 1. Dictionaries then tell them
        /// apart through Equals.
        /// </summary>
        public struct CmCountsheetGroupDetailID : IXmlSerializable
        {
            private long m_val;

            public CmCountsheetGroupDetailID(CmCountsheetGroupDetailID p)
            {
                m_val = p.m_val;
            }

            internal CmCountsheetGroupDetailID(long val)
            {
                m_val = val;
            }

            public CmCountsheetGroupDetailID Copy()
            {
                return new CmCountsheetGroupDetailID(this);
            }

            #region IXmlSerializable Members
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Replaces m_val with the parsed value only after parsing succeeds.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long a = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = a;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            #endregion

            public static bool operator ==(CmCountsheetGroupDetailID a, CmCountsheetGroupDetailID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(CmCountsheetGroupDetailID a, CmCountsheetGroupDetailID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// The cast (int)obj runs only after obj is int succeeds, so the unboxing here does not
            /// throw.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is CmCountsheetGroupDetailID && m_val == ((CmCountsheetGroupDetailID)obj).m_val;
            }

            public bool Equals(long p)
            {
                return m_val == p;
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public bool Valid
            {
                get { return m_val != 0; }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator long(CmCountsheetGroupDetailID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get { return m_val; }
            }
        }
        #endregion // CmCountsheetGroupDetailID
        #region CmCountsheetGroupID
        /// <summary>
        /// Same long-key rules. == is resolved at compile time from the operand types, while
        /// Equals(object) decides at run time from the boxed type of its argument.
        /// </summary>
        public struct CmCountsheetGroupID : IXmlSerializable
        {
            private long m_val;

            public CmCountsheetGroupID(CmCountsheetGroupID p)
            {
                m_val = p.m_val;
            }

            internal CmCountsheetGroupID(long val)
            {
                m_val = val;
            }

            public CmCountsheetGroupID Copy()
            {
                return new CmCountsheetGroupID(this);
            }

            #region IXmlSerializable Members
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Reads the element's text. ReadElementContentAs skips comments and processing
            /// instructions inside the element and throws if the element has child elements.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long a = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = a;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            #endregion

            public static bool operator ==(CmCountsheetGroupID a, CmCountsheetGroupID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(CmCountsheetGroupID a, CmCountsheetGroupID b)
            {
                return !(a == b);
            }

            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is CmCountsheetGroupID && m_val == ((CmCountsheetGroupID)obj).m_val;
            }

            public bool Equals(long p)
            {
                return m_val == p;
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// Zero means unset, so a field of this type that was never assigned holds zero and
            /// reads as invalid.
            /// </summary>
            public bool Valid
            {
                get { return m_val != 0; }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator long(CmCountsheetGroupID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get { return m_val; }
            }
        }
        #endregion // CmCountsheetGroupID
        #region CmCountSheetID
        /// <summary>
        /// Long-backed key whose ToString, WriteXml and implicit long conversion all expose the
        /// same wrapped number.
        /// </summary>
        public struct CmCountSheetID : IXmlSerializable
        {
            private long m_val;

            public CmCountSheetID(CmCountSheetID p)
            {
                m_val = p.m_val;
            }

            internal CmCountSheetID(long val)
            {
                m_val = val;
            }

            public CmCountSheetID Copy()
            {
                return new CmCountSheetID(this);
            }

            #region IXmlSerializable Members
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Convert.ToInt64 receives the string returned by the reader and parses it. A value is
            /// set only when the reader is on the element and its text is a valid long.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long a = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = a;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            #endregion

            public static bool operator ==(CmCountSheetID a, CmCountSheetID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(CmCountSheetID a, CmCountSheetID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// For a key holding 12, a boxed 12, a boxed 12L and any CmCountSheetID holding 12
            /// compare equal. A boxed double 12.0 does not.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is CmCountSheetID && m_val == ((CmCountSheetID)obj).m_val;
            }

            public bool Equals(long p)
            {
                return m_val == p;
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public bool Valid
            {
                get { return m_val != 0; }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator long(CmCountSheetID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get { return m_val; }
            }
        }
        #endregion // CmCountSheetID
        #region CmCountsheetPageID
        /// <summary>
        /// Wraps one long like the keys before it. Copy, the copy constructor and plain assignment
        /// all yield an equal key.
        /// </summary>
        public struct CmCountsheetPageID : IXmlSerializable
        {
            private long m_val;

            public CmCountsheetPageID(CmCountsheetPageID p)
            {
                m_val = p.m_val;
            }

            internal CmCountsheetPageID(long val)
            {
                m_val = val;
            }

            public CmCountsheetPageID Copy()
            {
                return new CmCountsheetPageID(this);
            }

            #region IXmlSerializable Members
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Same parse as the other long keys, with the current culture deciding which sign
            /// characters are accepted.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long a = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = a;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            #endregion

            public static bool operator ==(CmCountsheetPageID a, CmCountsheetPageID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(CmCountsheetPageID a, CmCountsheetPageID b)
            {
                return !(a == b);
            }

            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is CmCountsheetPageID && m_val == ((CmCountsheetPageID)obj).m_val;
            }

            public bool Equals(long p)
            {
                return m_val == p;
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// Checks the stored number against zero without touching XML or culture settings.
            /// </summary>
            public bool Valid
            {
                get { return m_val != 0; }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator long(CmCountsheetPageID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get { return m_val; }
            }
        }
        #endregion // CmCountsheetPageID
        #region CmItemBehavior
        public partial struct CmItemBehaviorID : IXmlSerializable
        {
            /// <summary>
            /// Single long field of this partial struct, and the members shown read or write only
            /// this value.
            /// </summary>
            private long m_val;

            public CmItemBehaviorID(CmItemBehaviorID p)
            {
                m_val = p.m_val;
            }

            /// <summary>
            /// Internal raw-number constructor. Passing zero gives an instance equal by number to
            /// default(CmItemBehaviorID).
            /// </summary>
            internal CmItemBehaviorID(long val)
            {
                m_val = val;
            }

            public CmItemBehaviorID Copy()
            {
                return new CmItemBehaviorID(this);
            }

            #region IXmlSerializable Members
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Parses the element text as a long with Convert.ToInt64 and stores it. Bad text
            /// throws FormatException or OverflowException before anything changes.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long a = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = a;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            #endregion

            /// <summary>
            /// Equal exactly when both wrapped longs are equal. For example, two keys holding 30
            /// compare true regardless of how each was created.
            /// </summary>
            public static bool operator ==(CmItemBehaviorID a, CmItemBehaviorID b)
            {
                return a.m_val.Equals(b.m_val);
            }
        }
        #endregion
    }
}
