/*
 * Wraps database record identifiers in small value types nested inside DbKey, so that one kind of
 * key cannot be passed where another is expected, while each still converts implicitly to its raw
 * integer. Each wrapper holds a single Int32 or Int64 number, and zero marks an unset key, which
 * is what Valid tests and what a default-constructed struct holds. Equality depends only on that
 * number, and Equals(object) also accepts a boxed int or long with the same value. Through
 * IXmlSerializable, a key is written as the plain text of the element the serializer supplies, and
 * ReadXml parses that text back.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;


namespace Elmetor.PosCore.DataStore.DbRecords
{
    public partial struct DbKey
    {
        public partial struct ExtensionApplicationContentID : IXmlSerializable
        {
            /// <summary>
            /// Tests, in this order, for a boxed int, then a boxed long, then this struct type.
            /// Null and any other boxed type, such as short or decimal, fail all three tests and
            /// give false. For example, a key holding 7 equals (object)7, (object)7L and another
            /// key of this type holding 7.
            /// </summary>
            public override bool Equals(object obj)
            {
                // Only an exact boxed Int32 matches here, and it is compared by numeric value, so
                // (object)(-3) matches a key holding -3.
                if (obj is int) return m_val == (Int32)obj;


                if (obj is Int64) return m_val == (Int64)obj;

                return obj is ExtensionApplicationContentID &&
                    this.m_val == ((ExtensionApplicationContentID)obj).m_val;
            }

            /// <summary>
            /// Compares with a raw long without boxing it, giving the same answer Equals(object)
            /// gives for a boxed long.
            /// </summary>
            public bool Equals(Int64 p)
            {
                if ((object)p == null)
                {
                    return false;
                }

                return m_val == (Int64)p;
            }

            /// <summary>
            /// Hashes the stored number alone, so two keys of this type that are equal by number
            /// also hash alike.
            /// </summary>
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// Zero is the unset marker, so default(ExtensionApplicationContentID) reads as
            /// invalid; every non-zero value, negative ones included, reads as valid.
            /// </summary>
            public Boolean Valid
            {
                get
                {
                    return !(0L.Equals(this.m_val));
                }
            }

            /// <summary>
            /// Formats the bare number with the current culture, with no type name or brackets, so
            /// a key of 42 prints as 42.
            /// </summary>
            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Lets the key be used wherever a long is expected, for example as a query parameter,
            /// without an explicit cast.
            /// </summary>
            public static implicit operator Int64(ExtensionApplicationContentID p)
            {
                return p.m_val;
            }

            /// <summary>
            /// Same number as the implicit conversion, for call sites that want the unwrapping
            /// written out.
            /// </summary>
            public Int64 Value
            {
                get { return m_val; }
            }
        }

       /// <summary>
       /// Int64-backed key. Outside this assembly, a raw number can become this key only through
       /// ReadXml, because the constructor that takes an Int64 is internal.
       /// default(ExtensionApplicationID) gives the unset value zero.
       /// </summary>
       public struct ExtensionApplicationID : IXmlSerializable
        {
            /// <summary>
            /// The identifier itself; zero means no key has been set.
            /// </summary>
            private Int64 m_val;

            /// <summary>
            /// Copies another key's number. Because this is a struct, plain assignment gives the
            /// same result.
            /// </summary>
            public ExtensionApplicationID(ExtensionApplicationID p)
            {
                this.m_val = p.m_val;
            }

            internal ExtensionApplicationID(Int64 val)
            {
                this.m_val = val;
            }

            /// <summary>
            /// Returns an equal, independent value. Changing the copy later through ReadXml does
            /// not affect the source.
            /// </summary>
            public ExtensionApplicationID Copy()
            {
                return new ExtensionApplicationID(this);
            }

            /// <summary>
            /// Returning null is the usual answer for IXmlSerializable; XmlSerializer does not use
            /// it to describe the type.
            /// </summary>
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Reads the whole element's text and moves the reader past its end tag, then parses
            /// the text as a long using the current culture. Empty or non-numeric text throws
            /// FormatException, and text outside the Int64 range throws OverflowException; in both
            /// cases m_val keeps its earlier value, because the assignment comes after the parse.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));

                this.m_val = val;
            }

            /// <summary>
            /// Writes only the digits. The serializer writes the enclosing start and end tags
            /// itself, so a key holding 42 appears as the element text 42.
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }

            /// <summary>
            /// Compares by number only, so two keys built separately from 42 are equal.
            /// </summary>
            public static bool operator ==(ExtensionApplicationID a, ExtensionApplicationID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(ExtensionApplicationID a, ExtensionApplicationID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// A key holding 5 equals (object)5 and (object)5L. It does not equal a different key
            /// type holding 5, because the final type test fails.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return this.m_val == (Int32)obj;

                if (obj is Int64)
                    return this.m_val == (Int64)obj;

                return obj is ExtensionApplicationID &&
                    this.m_val == ((ExtensionApplicationID)obj).m_val;
            }

            public bool Equals(Int64 p)
            {
                if ((object)p == null)
                {
                    return false;
                }

                return this.m_val == (Int64)p;
            }

            /// <summary>
            /// Delegates to Int64.GetHashCode, which keeps keys that are equal under == hashing
            /// alike, so the key works in dictionaries and hash sets.
            /// </summary>
            public override int GetHashCode()
            {
                return this.m_val.GetHashCode();
            }

            /// <summary>
            /// True for any non-zero number; false for zero, which is also what a fresh default
            /// instance holds.
            /// </summary>
            public Boolean Valid
            {
                get
                {
                    return !(0L.Equals(this.m_val));
                }
            }

            public override string ToString()
            {
                return this.m_val.ToString();
            }

            /// <summary>
            /// Works one way only. No operator converts a long back into this key, so raw numbers
            /// never become keys implicitly.
            /// </summary>
            public static implicit operator Int64(ExtensionApplicationID p)
            {
               return p.m_val;
            }

            public Int64 Value
            {
                get { return this.m_val; }
            }
        }

       /// <summary>
       /// Int64-backed key with the same behaviour as ExtensionApplicationID, kept as a separate
       /// type so that the two kinds of ID cannot be mixed up by the compiler.
       /// </summary>
       public struct ExtensionDataPropertyID : IXmlSerializable
        {
            private Int64 m_val;

            public ExtensionDataPropertyID(ExtensionDataPropertyID p)
            {
                this.m_val = p.m_val;
            }

            /// <summary>
            /// Internal, so only code in this assembly can wrap an arbitrary number directly.
            /// </summary>
            internal ExtensionDataPropertyID(Int64 val)
            {
                this.m_val = val;
            }

            public ExtensionDataPropertyID Copy()
            {
                return new ExtensionDataPropertyID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Int64.Parse, reached through Convert, accepts leading and trailing white space and a
            /// leading sign, so element text " -12 " becomes -12. A decimal point or thousands
            /// separator makes it throw FormatException.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));

                this.m_val = val;
            }

            /// <summary>
            /// Uses ToString with the current culture, the same culture ReadXml parses with, so a
            /// value written and read back on one machine gives the same number.
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }

            public static bool operator ==(ExtensionDataPropertyID a, ExtensionDataPropertyID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(ExtensionDataPropertyID a, ExtensionDataPropertyID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Checking for int before Int64 matters: a boxed Int32 never passes the Int64 test, so
            /// without the first branch (object)9 would not equal a key holding 9.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return this.m_val == (Int32)obj;

                if (obj is Int64)
                    return this.m_val == (Int64)obj;

                return obj is ExtensionDataPropertyID &&
                    this.m_val == ((ExtensionDataPropertyID)obj).m_val;
            }

            public bool Equals(Int64 p)
            {
                if ((object)p == null)
                {
                    return false;
                }

                return this.m_val == (Int64)p;
            }

            /// <summary>
            /// Depends only on m_val, matching the == operator and both Equals overloads.
            /// </summary>
            public override int GetHashCode()
            {
                return this.m_val.GetHashCode();
            }

            public Boolean Valid
            {
                get
                {
                    return !(0L.Equals(this.m_val));
                }
            }

            public override string ToString()
            {
                return this.m_val.ToString();
            }

            public static implicit operator Int64(ExtensionDataPropertyID p)
            {
                return p.m_val;
            }

            public Int64 Value
            {
                get { return this.m_val; }
            }
        }

       /// <summary>
       /// Int64-backed key that follows the same pattern. Equality, hashing and validity all depend
       /// only on the one stored number.
       /// </summary>
       public struct ExtensionDataValueID : IXmlSerializable
        {
            private Int64 m_val;

            public ExtensionDataValueID(ExtensionDataValueID p)
            {
                this.m_val = p.m_val;
            }

            internal ExtensionDataValueID(Int64 val)
            {
                this.m_val = val;
            }

            public ExtensionDataValueID Copy()
            {
                return new ExtensionDataValueID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// A reader positioned on an empty element yields empty text, which throws
            /// FormatException rather than giving the unset value zero.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));

                this.m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }

            /// <summary>
            /// Uses the same comparison as Equals, so == and Equals never disagree for two keys of
            /// this type.
            /// </summary>
            public static bool operator ==(ExtensionDataValueID a, ExtensionDataValueID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(ExtensionDataValueID a, ExtensionDataValueID b)
            {
                return !(a == b);
            }

            public override bool Equals(object obj)
            {
                if (obj is int)
                    return this.m_val == (Int32)obj;

                if (obj is Int64)
                    return this.m_val == (Int64)obj;

                return obj is ExtensionDataValueID &&
                    this.m_val == ((ExtensionDataValueID)obj).m_val;
            }

            public bool Equals(Int64 p)
            {
                if ((object)p == null)
                {
                    return false;
                }

                return this.m_val == (Int64)p;
            }

            public override int GetHashCode()
            {
                return this.m_val.GetHashCode();
            }

            /// <summary>
            /// Example: a key read from text 0 is invalid, one read from 1 is valid, and one read
            /// from -1 is also valid.
            /// </summary>
            public Boolean Valid
            {
                get
                {
                    return !(0L.Equals(this.m_val));
                }
            }

            public override string ToString()
            {
                return this.m_val.ToString();
            }

            /// <summary>
            /// Because this is an implicit conversion, passing the key to a method that takes a
            /// long compiles without a cast and passes m_val through unchanged.
            /// </summary>
            public static implicit operator Int64(ExtensionDataValueID p)
            {
                return p.m_val;
            }

            public Int64 Value
            {
                get { return this.m_val; }
            }
        }

       /// <summary>
       /// Int32-backed key. Its behaviour matches the long-backed wrappers, but the field, the
       /// constructor argument, the parse and the conversion all use Int32.
       /// </summary>
       public struct FamGrpID : IXmlSerializable
        {
            private Int32 m_val;

            public FamGrpID(FamGrpID p)
            {
                m_val = p.m_val;
            }

            internal FamGrpID(Int32 val)
            {
                m_val = val;
            }

            public FamGrpID Copy()
            {
                return new FamGrpID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Parses with Convert.ToInt32, so element text 3000000000, which is too large for
            /// Int32, throws OverflowException even though a long-backed key would accept it.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));

                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(FamGrpID a, FamGrpID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(FamGrpID a, FamGrpID b)
            {
                return !(a == b);
            }

            public override bool Equals(object obj)
            {
                // The int branch compares two Int32 values directly.
                if (obj is int) return m_val == (Int32)obj;


                // Here m_val is widened to long, so a key holding 5 equals (object)5L, while a
                // boxed long such as 5000000000 can never match.
                if (obj is Int64) return m_val == (Int64)obj;


                return obj is FamGrpID && m_val == ((FamGrpID)obj).m_val;
            }

            /// <summary>
            /// Takes only an int. A long argument such as 5L falls back to Equals(object) with
            /// boxing and reaches the Int64 branch there.
            /// </summary>
            public bool Equals(Int32 p)
            {
                if ((object)p == null)
                {
                    return false;
                }

                return m_val == (Int32)p;
            }

            /// <summary>
            /// Int32.GetHashCode returns the value itself, so a key holding 42 hashes to 42.
            /// </summary>
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public Boolean Valid
            {
                get
                {
                    return !(0.Equals(m_val));
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// After this user-defined conversion to Int32, C# can apply a further standard
            /// widening, so the key can also be assigned directly to a long.
            /// </summary>
            public static implicit operator Int32(FamGrpID p)
            {
                return p.m_val;
            }

            public Int32 Value
            {
                get { return m_val; }
            }
        }

       /// <summary>
       /// Int32-backed key with the same layout as FamGrpID. It is a distinct type, so
       /// Equals(object) returns false when given a FamGrpID, even one holding the same number.
       /// </summary>
       public struct FinCalendarHistID : IXmlSerializable
        {
            private Int32 m_val;

            public FinCalendarHistID(FinCalendarHistID p)
            {
                m_val = p.m_val;
            }

            internal FinCalendarHistID(Int32 val)
            {
                m_val = val;
            }

            public FinCalendarHistID Copy()
            {
                return new FinCalendarHistID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Replaces m_val only after a successful parse, so a failed read leaves the key as it
            /// was.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));

                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(FinCalendarHistID a, FinCalendarHistID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(FinCalendarHistID a, FinCalendarHistID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Example trace: for (object)12L, the int test fails, the Int64 test passes, and m_val
            /// 12 is widened and compared, giving true.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int) return m_val == (Int32)obj;


                if (obj is Int64) return m_val == (Int64)obj;


                return obj is FinCalendarHistID && m_val == ((FinCalendarHistID)obj).m_val;
            }

            public bool Equals(Int32 p)
            {
                if ((object)p == null)
                {
                    return false;
                }

                return m_val == (Int32)p;
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// Zero is the only value treated as unset; Int32.MinValue, for instance, counts as
            /// valid.
            /// </summary>
            public Boolean Valid
            {
                get
                {
                    return !(0.Equals(m_val));
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator Int32(FinCalendarHistID p)
            {
                return p.m_val;
            }

            public Int32 Value
            {
                get { return m_val; }
            }
        }

       /// <summary>
       /// Int32-backed key following the same pattern, including the internal raw-value constructor
       /// and the one-way implicit conversion to Int32.
       /// </summary>
       public struct FinCalendarID : IXmlSerializable
        {
            private Int32 m_val;

            public FinCalendarID(FinCalendarID p)
            {
                m_val = p.m_val;
            }

            internal FinCalendarID(Int32 val)
            {
                m_val = val;
            }

            public FinCalendarID Copy()
            {
                return new FinCalendarID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Uses the current culture for parsing, like the other wrappers, and throws on empty,
            /// non-numeric or out-of-range text.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));

                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// Two default instances compare equal, since both hold zero, even though neither is
            /// Valid.
            /// </summary>
            public static bool operator ==(FinCalendarID a, FinCalendarID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(FinCalendarID a, FinCalendarID b)
            {
                return !(a == b);
            }

            public override bool Equals(object obj)
            {
                if (obj is int) return m_val == (Int32)obj;


                if (obj is Int64) return m_val == (Int64)obj;


                return obj is FinCalendarID && m_val == ((FinCalendarID)obj).m_val;
            }

            /// <summary>
            /// The cast of p to Int32 has no effect, because p is already an Int32; the result is a
            /// plain integer comparison.
            /// </summary>
            public bool Equals(Int32 p)
            {
                if ((object)p == null)
                {
                    return false;
                }

                return m_val == (Int32)p;
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public Boolean Valid
            {
                get
                {
                    return !(0.Equals(m_val));
                }
            }

            /// <summary>
            /// Gives the digits only, the same text WriteXml writes, so string keys built from it
            /// match the serialized form.
            /// </summary>
            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator Int32(FinCalendarID p)
            {
                return p.m_val;
            }

            public Int32 Value
            {
                get { return m_val; }
            }
        }

       /// <summary>
       /// Int32-backed key. Copy, the copy constructor and assignment all produce equal values,
       /// because the struct holds only one number.
       /// </summary>
       public struct FmtParamID : IXmlSerializable
        {
            private Int32 m_val;

            public FmtParamID(FmtParamID p)
            {
                m_val = p.m_val;
            }

            internal FmtParamID(Int32 val)
            {
                m_val = val;
            }

            public FmtParamID Copy()
            {
                return new FmtParamID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Consumes the element, start tag through end tag. The caller's reader ends up on
            /// whatever follows, which XmlSerializer expects from IXmlSerializable.ReadXml.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));

                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(FmtParamID a, FmtParamID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(FmtParamID a, FmtParamID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Null fails every test and returns false rather than throwing.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int) return m_val == (Int32)obj;


                if (obj is Int64) return m_val == (Int64)obj;


                return obj is FmtParamID && m_val == ((FmtParamID)obj).m_val;
            }

            public bool Equals(Int32 p)
            {
                if ((object)p == null)
                {
                    return false;
                }

                return m_val == (Int32)p;
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public Boolean Valid
            {
                get
                {
                    return !(0.Equals(m_val));
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator Int32(FmtParamID p)
            {
                return p.m_val;
            }

            /// <summary>
            /// Read-only; the only members here that change m_val after construction are ReadXml
            /// and the constructors.
            /// </summary>
            public Int32 Value
            {
                get { return m_val; }
            }
        }

       /// <summary>
       /// Int64-backed key. In Equals(object), a boxed int is widened to long before comparison, so
       /// small IDs written as int literals still match.
       /// </summary>
       public struct GMSParamID : IXmlSerializable
        {
            private Int64 m_val;

            public GMSParamID(GMSParamID p)
            {
                m_val = p.m_val;
            }

            internal GMSParamID(Int64 val)
            {
                m_val = val;
            }

            public GMSParamID Copy()
            {
                return new GMSParamID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Accepts the full Int64 range. Text beyond it throws OverflowException before m_val
            /// is touched.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));

                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(GMSParamID a, GMSParamID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(GMSParamID a, GMSParamID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// A boxed uint or ulong with the same value does not match, since only int, long and
            /// this struct type are tested.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int) return m_val == (Int32)obj;


                if (obj is Int64) return m_val == (Int64)obj;


                return obj is GMSParamID && m_val == ((GMSParamID)obj).m_val;
            }

            public bool Equals(Int64 p)
            {
                if ((object)p == null)
                {
                    return false;
                }

                return m_val == (Int64)p;
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// Default and deserialized-zero keys both report false here.
            /// </summary>
            public Boolean Valid
            {
                get
                {
                    return !(0L.Equals(m_val));
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator Int64(GMSParamID p)
            {
                return p.m_val;
            }

            public Int64 Value
            {
                get { return m_val; }
            }
        }

       /// <summary>
       /// Int32-backed key with the same rules: zero means unset, equality is numeric, and there is
       /// a one-way implicit conversion to Int32.
       /// </summary>
       public struct GMSReasonDescID : IXmlSerializable
        {
            private Int32 m_val;

            public GMSReasonDescID(GMSReasonDescID p)
            {
                m_val = p.m_val;
            }

            internal GMSReasonDescID(Int32 val)
            {
                m_val = val;
            }

            public GMSReasonDescID Copy()
            {
                return new GMSReasonDescID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Element text 2147483648, one more than Int32.MaxValue, throws OverflowException.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));

                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(GMSReasonDescID a, GMSReasonDescID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(GMSReasonDescID a, GMSReasonDescID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Example: a key holding 100 equals (object)100 through the int branch and
            /// (object)100L through the long branch, but not (object)100.0, which is a double.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int) return m_val == (Int32)obj;


                if (obj is Int64) return m_val == (Int64)obj;


                return obj is GMSReasonDescID && m_val == ((GMSReasonDescID)obj).m_val;
            }

            public bool Equals(Int32 p)
            {
                if ((object)p == null)
                {
                    return false;
                }

                return m_val == (Int32)p;
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public Boolean Valid
            {
                get
                {
                    return !(0.Equals(m_val));
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Gives back the same Int32 stored in m_val, so Value and this conversion always
            /// agree.
            /// </summary>
            public static implicit operator Int32(GMSReasonDescID p)
            {
                return p.m_val;
            }

            public Int32 Value
            {
                get { return m_val; }
            }
        }

       /// <summary>
       /// Int64-backed key. Creation, equality, validity and XML handling match
       /// ExtensionApplicationID, but the type is separate.
       /// </summary>
       public struct GMSSuggestionFactorID : IXmlSerializable
        {
            private Int64 m_val;

            public GMSSuggestionFactorID(GMSSuggestionFactorID p)
            {
                m_val = p.m_val;
            }

            internal GMSSuggestionFactorID(Int64 val)
            {
                m_val = val;
            }

            public GMSSuggestionFactorID Copy()
            {
                return new GMSSuggestionFactorID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Returns normally only after writing a parsed number; every parse failure surfaces as
            /// an exception to the serializer.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));

                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(GMSSuggestionFactorID a, GMSSuggestionFactorID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(GMSSuggestionFactorID a, GMSSuggestionFactorID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Matching a boxed int lets code that stored the ID as an int in an untyped collection
            /// still find it by value.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int) return m_val == (Int32)obj;


                if (obj is Int64) return m_val == (Int64)obj;


                return obj is GMSSuggestionFactorID && m_val == ((GMSSuggestionFactorID)obj).m_val;
            }

            public bool Equals(Int64 p)
            {
                if ((object)p == null)
                {
                    return false;
                }

                return m_val == (Int64)p;
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public Boolean Valid
            {
                get
                {
                    return !(0L.Equals(m_val));
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator Int64(GMSSuggestionFactorID p)
            {
                return p.m_val;
            }

            public Int64 Value
            {
                get { return m_val; }
            }
        }

       /// <summary>
       /// Int64-backed key following the common pattern. It is not interchangeable with the other
       /// GroupEvent key types, even when the numbers match.
       /// </summary>
       public struct GroupEventAreaID : IXmlSerializable
        {
            private Int64 m_val;

            public GroupEventAreaID(GroupEventAreaID p)
            {
                m_val = p.m_val;
            }

            internal GroupEventAreaID(Int64 val)
            {
                m_val = val;
            }

            public GroupEventAreaID Copy()
            {
                return new GroupEventAreaID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Parses the text as Int64 with the current culture and then stores it; an empty
            /// element throws instead of resetting the key to zero.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));

                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(GroupEventAreaID a, GroupEventAreaID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(GroupEventAreaID a, GroupEventAreaID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Returns false for another GroupEvent key type holding the same number, because only
            /// this struct type passes the final test.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int) return m_val == (Int32)obj;


                if (obj is Int64) return m_val == (Int64)obj;


                return obj is GroupEventAreaID && m_val == ((GroupEventAreaID)obj).m_val;
            }

            public bool Equals(Int64 p)
            {
                if ((object)p == null)
                {
                    return false;
                }

                return m_val == (Int64)p;
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// Used as the has-a-value check: zero is reserved, and every other Int64 counts as a
            /// real key.
            /// </summary>
            public Boolean Valid
            {
                get
                {
                    return !(0L.Equals(m_val));
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator Int64(GroupEventAreaID p)
            {
                return p.m_val;
            }

            public Int64 Value
            {
                get { return m_val; }
            }
        }

       /// <summary>
       /// Int64-backed key with the same members and rules as GroupEventAreaID.
       /// </summary>
       public struct GroupEventDefDtlID : IXmlSerializable
        {
            private Int64 m_val;

            public GroupEventDefDtlID(GroupEventDefDtlID p)
            {
                m_val = p.m_val;
            }

            internal GroupEventDefDtlID(Int64 val)
            {
                m_val = val;
            }

            public GroupEventDefDtlID Copy()
            {
                return new GroupEventDefDtlID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Reads and parses the element text before assigning it, so m_val changes only on
            /// success.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));

                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// Compares by number alone, so copies made with Copy or the copy constructor always
            /// compare equal to their source.
            /// </summary>
            public static bool operator ==(GroupEventDefDtlID a, GroupEventDefDtlID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(GroupEventDefDtlID a, GroupEventDefDtlID b)
            {
                return !(a == b);
            }

            public override bool Equals(object obj)
            {
                if (obj is int) return m_val == (Int32)obj;


                if (obj is Int64) return m_val == (Int64)obj;


                return obj is GroupEventDefDtlID && m_val == ((GroupEventDefDtlID)obj).m_val;
            }

            public bool Equals(Int64 p)
            {
                if ((object)p == null)
                {
                    return false;
                }

                return m_val == (Int64)p;
            }

            /// <summary>
            /// Equal keys share a hash code because it comes from m_val alone; unequal keys may
            /// still collide.
            /// </summary>
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public Boolean Valid
            {
                get
                {
                    return !(0L.Equals(m_val));
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator Int64(GroupEventDefDtlID p)
            {
                return p.m_val;
            }

            public Int64 Value
            {
                get { return m_val; }
            }
        }

       /// <summary>
       /// Int64-backed key following the same pattern, with an internal constructor from Int64 and
       /// an implicit conversion back to Int64.
       /// </summary>
       public struct GroupEventDefID : IXmlSerializable
        {
            private Int64 m_val;

            public GroupEventDefID(GroupEventDefID p)
            {
                m_val = p.m_val;
            }

            internal GroupEventDefID(Int64 val)
            {
                m_val = val;
            }

            public GroupEventDefID Copy()
            {
                return new GroupEventDefID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));

                m_val = val;
            }

            /// <summary>
            /// Writes the element content only; the element name comes from the member or type
            /// being serialized, not from this method.
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(GroupEventDefID a, GroupEventDefID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(GroupEventDefID a, GroupEventDefID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// The three tests run in a fixed order, and the first one that matches decides the
            /// result; a boxed GroupEventDefID reaches only the last test.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int) return m_val == (Int32)obj;


                if (obj is Int64) return m_val == (Int64)obj;


                return obj is GroupEventDefID && m_val == ((GroupEventDefID)obj).m_val;
            }

            public bool Equals(Int64 p)
            {
                if ((object)p == null)
                {
                    return false;
                }

                return m_val == (Int64)p;
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// Example: a GroupEventDefID read from text 0 reports false, and one read from 15
            /// reports true.
            /// </summary>
            public Boolean Valid
            {
                get
                {
                    return !(0L.Equals(m_val));
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator Int64(GroupEventDefID p)
            {
                return p.m_val;
            }

            public Int64 Value
            {
                get { return m_val; }
            }
        }

       /// <summary>
       /// Int64-backed key with the common behaviour. Like its siblings, its zero value means unset
       /// rather than a real status row.
       /// </summary>
       public struct GroupEventStatusID : IXmlSerializable
        {
            private Int64 m_val;

            public GroupEventStatusID(GroupEventStatusID p)
            {
                m_val = p.m_val;
            }

            internal GroupEventStatusID(Int64 val)
            {
                m_val = val;
            }

            public GroupEventStatusID Copy()
            {
                return new GroupEventStatusID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// A value written by WriteXml under the same culture parses back to the same number.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));

                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(GroupEventStatusID a, GroupEventStatusID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(GroupEventStatusID a, GroupEventStatusID b)
            {
                return !(a == b);
            }

            public override bool Equals(object obj)
            {
                if (obj is int) return m_val == (Int32)obj;


                if (obj is Int64) return m_val == (Int64)obj;


                return obj is GroupEventStatusID && m_val == ((GroupEventStatusID)obj).m_val;
            }

            /// <summary>
            /// For a key holding 3, Equals(3L) is true and Equals(4L) is false; the null test never
            /// changes that outcome.
            /// </summary>
            public bool Equals(Int64 p)
            {
                if ((object)p == null)
                {
                    return false;
                }

                return m_val == (Int64)p;
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public Boolean Valid
            {
                get
                {
                    return !(0L.Equals(m_val));
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator Int64(GroupEventStatusID p)
            {
                return p.m_val;
            }

            public Int64 Value
            {
                get { return m_val; }
            }
        }

       /// <summary>
       /// Int64-backed key following the same pattern as the other GroupEvent key types.
       /// </summary>
       public struct GroupEventSubTypeID : IXmlSerializable
        {
            private Int64 m_val;

            public GroupEventSubTypeID(GroupEventSubTypeID p)
            {
                m_val = p.m_val;
            }

            internal GroupEventSubTypeID(Int64 val)
            {
                m_val = val;
            }

            public GroupEventSubTypeID Copy()
            {
                return new GroupEventSubTypeID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Throws FormatException for text such as "abc" or an empty element, and
            /// OverflowException for numbers outside the Int64 range.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));

                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(GroupEventSubTypeID a, GroupEventSubTypeID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(GroupEventSubTypeID a, GroupEventSubTypeID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Widening the int means (object)int.MaxValue matches a key holding 2147483647.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int) return m_val == (Int32)obj;


                if (obj is Int64) return m_val == (Int64)obj;


                return obj is GroupEventSubTypeID && m_val == ((GroupEventSubTypeID)obj).m_val;
            }

            public bool Equals(Int64 p)
            {
                if ((object)p == null)
                {
                    return false;
                }

                return m_val == (Int64)p;
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public Boolean Valid
            {
                get
                {
                    return !(0L.Equals(m_val));
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Lets the key feed arithmetic or comparisons with long values directly, for example
            /// key &gt; 0L, without calling Value.
            /// </summary>
            public static implicit operator Int64(GroupEventSubTypeID p)
            {
                return p.m_val;
            }

            public Int64 Value
            {
                get { return m_val; }
            }
        }

       /// <summary>
       /// Int64-backed key; the last GroupEvent key type here, with the same construction, equality
       /// and XML rules.
       /// </summary>
       public struct GroupEventTypeID : IXmlSerializable
        {
            private Int64 m_val;

            public GroupEventTypeID(GroupEventTypeID p)
            {
                m_val = p.m_val;
            }

            internal GroupEventTypeID(Int64 val)
            {
                m_val = val;
            }

            public GroupEventTypeID Copy()
            {
                return new GroupEventTypeID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Like the other ReadXml methods, this assumes the reader is on the element that holds
            /// the number and leaves it after that element.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));

                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(GroupEventTypeID a, GroupEventTypeID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(GroupEventTypeID a, GroupEventTypeID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// A key holding 0 equals (object)0 and (object)0L even though it is not Valid, because
            /// equality ignores validity.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int) return m_val == (Int32)obj;


                if (obj is Int64) return m_val == (Int64)obj;


                return obj is GroupEventTypeID && m_val == ((GroupEventTypeID)obj).m_val;
            }

            public bool Equals(Int64 p)
            {
                if ((object)p == null)
                {
                    return false;
                }

                return m_val == (Int64)p;
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            public Boolean Valid
            {
                get
                {
                    // Compares the stored number against 0L, so only zero makes the key invalid.
                    return !(0L.Equals(m_val));
                }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            public static implicit operator Int64(GroupEventTypeID p)
            {
                return p.m_val;
            }

            public Int64 Value
            {
                get { return m_val; }
            }
        }

       public partial struct GstID : IXmlSerializable
        {
            /// <summary>
            /// Int32 identifier for this key. The internal constructor below wraps a raw number,
            /// and ReadXml can overwrite it.
            /// </summary>
            private Int32 m_val;

            /// <summary>
            /// Copies the number from another GstID; plain assignment gives the same result,
            /// because this is a struct.
            /// </summary>
            public GstID(GstID p)
            {
                this.m_val = p.m_val;
            }

            /// <summary>
            /// Internal, so only code in this assembly can make a GstID directly from an Int32.
            /// </summary>
            internal GstID(Int32 val)
            {
                this.m_val = val;
            }

            public GstID Copy()
            {
                return new GstID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Parses with Convert.ToInt32, so text outside the Int32 range, such as 2147483648,
            /// throws OverflowException, and empty text throws FormatException. m_val is set only
            /// after a successful parse.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));

                this.m_val = val;
            }

            /// <summary>
            /// Writes the digits as element text; the serializer adds the surrounding tags, so the
            /// value round-trips through ReadXml under the same culture.
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }
        }
    }
}
