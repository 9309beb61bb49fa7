/*
 * Defines strongly typed key wrappers, nested in DbKey, each holding one int or long record number
 * so that keys of different kinds cannot be swapped at compile time. Every wrapper round-trips
 * through XmlSerializer as the bare decimal text of its number: ReadXml parses it and WriteXml
 * writes it. Each compares by that number with == and Equals, and Equals also accepts a boxed int
 * or long. Apart from CurrConvID, each wrapper treats zero, which default(T) also holds, as not
 * Valid, and converts implicitly to its underlying number. Wherever a raw-value constructor is
 * shown it is internal, so outside the assembly keys come from copying, default or
 * deserialization.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;


namespace Elmetor.PosCore.DataStore.DbRecords
{
    public partial struct DbKey
    {
        /// <summary>
        /// Key class for CurrConv
        /// </summary>
        public partial struct CurrConvID : IXmlSerializable
        {
            /// <summary>
            /// The only state of the key; copying, equality and XML all read or write this one int.
            /// </summary>
            int m_val;

            /// <summary>
            /// Copies the number from another key, giving the same result as a plain assignment,
            /// since struct assignment already copies the value.
            /// </summary>
            public CurrConvID(CurrConvID p)
            {
                m_val = p.m_val;
            }

            /// <summary>
            /// Internal, so code outside this assembly cannot turn an arbitrary int into a
            /// CurrConvID through this constructor.
            /// </summary>
            internal CurrConvID(int val)
            {
                m_val = val;
            }

            public CurrConvID Copy()
            {
                return new CurrConvID(this);
            }

            /// <summary>
            /// IXmlSerializable requires this method; returning null means no schema is supplied,
            /// and XmlSerializer reads and writes the key without one.
            /// </summary>
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// ReadElementContentAs reads the element's text and moves the reader past its end tag.
            /// The text is then parsed as an int: "42" gives 42, an empty element throws
            /// FormatException, and "3000000000" throws OverflowException because it is above int
            /// range.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                m_val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
            }

            /// <summary>
            /// Writes only the number as text inside the element the serializer has already opened,
            /// so 42 becomes "42", the exact form ReadXml parses back.
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// Only the wrapped numbers matter, so two keys built separately from 42 are equal.
            /// </summary>
            public static bool operator ==(CurrConvID a, CurrConvID b)
            {
                return a.m_val == b.m_val;
            }

            /// <summary>
            /// Defined as the negation of == so the two operators can never disagree.
            /// </summary>
            public static bool operator !=(CurrConvID a, CurrConvID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// A boxed int or long is compared with the number itself, so Equals((object)42) is
            /// true for key 42. A boxed short, a string or null falls through every test and gives
            /// false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                // The int is widened to long before comparing, so 42L matches key 42 but
                // 4294967338L (2^32 + 42) does not; nothing is truncated.
                if (obj is long)
                    return m_val == (long)obj;
                return obj is CurrConvID && m_val == ((CurrConvID)obj).m_val;
            }
        }

        /// <summary>
        /// Key class for ComponentCondiment
        /// </summary>
        public struct ComponentCondimentID : IXmlSerializable
        {
            /// <summary>
            /// The 64-bit key number; zero is the not-set state reported by Valid.
            /// </summary>
            long m_val;

            public ComponentCondimentID(ComponentCondimentID p)
            {
                m_val = p.m_val;
            }

            /// <summary>
            /// Internal, so outside the assembly this key is made only by copying, by default
            /// (value 0) or through ReadXml.
            /// </summary>
            internal ComponentCondimentID(long val)
            {
                m_val = val;
            }

            public ComponentCondimentID Copy()
            {
                return new ComponentCondimentID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Parsed as a 64-bit number, so values up to 9223372036854775807 fit. A longer number
            /// throws OverflowException, and an empty element throws FormatException.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                m_val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(ComponentCondimentID a, ComponentCondimentID b)
            {
                return a.m_val == b.m_val;
            }

            public static bool operator !=(ComponentCondimentID a, ComponentCondimentID b)
            {
                return !(a == b);
            }

            public override bool Equals(object obj)
            {
                // A boxed int is widened before comparing, so (object)5 equals key 5 even though
                // the field is a long.
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is ComponentCondimentID && m_val == ((ComponentCondimentID)obj).m_val;
            }

            /// <summary>
            /// Also chosen when Equals is called with an int such as Equals(5), because int
            /// converts implicitly to long, which overload resolution prefers to boxing.
            /// </summary>
            public bool Equals(long p)
            {
                return m_val == p;
            }

            /// <summary>
            /// Hashes the same number that == compares, so keys equal under == hash alike and
            /// behave correctly as dictionary or set keys.
            /// </summary>
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// Zero is the not-set value: default(ComponentCondimentID) and new
            /// ComponentCondimentID() both hold 0 and report false here.
            /// </summary>
            public bool Valid
            {
                get { return m_val != 0L; }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Lets the key flow into long parameters and arithmetic. It also makes key == 5L
            /// compile as a plain long comparison. There is no conversion back, so a bare long
            /// never silently becomes a key.
            /// </summary>
            public static implicit operator long(ComponentCondimentID p)
            {
                return p.m_val;
            }

            /// <summary>
            /// Returns the same number as the implicit conversion, for call sites that want it
            /// written out.
            /// </summary>
            public long Value
            {
                get { return m_val; }
            }
        }

        /// <summary>
        /// Key class for ComponentID.
        /// </summary>
        public struct ComponentID : IXmlSerializable
        {
            /// <summary>
            /// The 64-bit key number; Valid treats 0 as unset.
            /// </summary>
            long m_val;

            public ComponentID(ComponentID p)
            {
                m_val = p.m_val;
            }

            /// <summary>
            /// Internal raw-value constructor; callers outside the assembly get keys from copies,
            /// default or deserialization.
            /// </summary>
            internal ComponentID(long val)
            {
                m_val = val;
            }

            public ComponentID Copy()
            {
                return new ComponentID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// The element text is parsed with Convert.ToInt64: " 17 " with surrounding white space
            /// still gives 17, while "abc" throws FormatException, leaving the key unchanged.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                m_val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(ComponentID a, ComponentID b)
            {
                return a.m_val == b.m_val;
            }

            public static bool operator !=(ComponentID a, ComponentID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Accepts a boxed int, a boxed long or another ComponentID. Any other boxed type,
            /// including a different key struct holding the same number, returns false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is ComponentID && m_val == ((ComponentID)obj).m_val;
            }

            /// <summary>
            /// Direct numeric comparison without boxing; ComponentID 9 and 9L are equal.
            /// </summary>
            public bool Equals(long p)
            {
                return m_val == p;
            }

            /// <summary>
            /// Consistent with == and Equals, so two keys with the same number always land in the
            /// same hash bucket.
            /// </summary>
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// A key read from a zero element or left at default is reported as not valid.
            /// </summary>
            public bool Valid
            {
                get { return m_val != 0L; }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// One-way conversion to long; the key can be passed where a long is expected, but not
            /// the reverse.
            /// </summary>
            public static implicit operator long(ComponentID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get { return m_val; }
            }
        }
        /// <summary>
        /// Item Combo unique identification of a condiment group.
        /// </summary>
        public struct CondimentSetCondID : IXmlSerializable
        {
            /// <summary>
            /// Stores the key number as a long; 0 is the unset value Valid checks for.
            /// </summary>
            long m_val;

            public CondimentSetCondID(CondimentSetCondID p)
            {
                m_val = p.m_val;
            }

            internal CondimentSetCondID(long val)
            {
                m_val = val;
            }

            public CondimentSetCondID Copy()
            {
                return new CondimentSetCondID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Reads one element's text and parses it as a long. The serializer must position the
            /// reader on that element, because the read consumes it through its end tag.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                m_val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(CondimentSetCondID a, CondimentSetCondID b)
            {
                return a.m_val == b.m_val;
            }

            public static bool operator !=(CondimentSetCondID a, CondimentSetCondID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Boxed numbers are matched by value, so a CondimentSetCondID holding 3 equals
            /// (object)3 and (object)3L. Null gives false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is CondimentSetCondID && m_val == ((CondimentSetCondID)obj).m_val;
            }

            /// <summary>
            /// Compares against a raw long; an int argument also binds here through widening.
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
            /// True only when the number is non-zero, so default(CondimentSetCondID) reports false.
            /// </summary>
            public bool Valid
            {
                get { return m_val != 0L; }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Exposes the number implicitly; for example, long n = key; gives 3 for a key holding
            /// 3.
            /// </summary>
            public static implicit operator long(CondimentSetCondID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get { return m_val; }
            }
        }

        /// <summary>
        /// Item Combo unique identification of a condiment group.
        /// </summary>
        public struct CondimentSetID : IXmlSerializable
        {
            /// <summary>
            /// Single long field holding the key number; all members below read or write only this
            /// value.
            /// </summary>
            long m_val;

            public CondimentSetID(CondimentSetID p)
            {
                m_val = p.m_val;
            }

            /// <summary>
            /// Internal, so a CondimentSetID cannot be forged from a long outside this assembly
            /// through this constructor.
            /// </summary>
            internal CondimentSetID(long val)
            {
                m_val = val;
            }

            public CondimentSetID Copy()
            {
                return new CondimentSetID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Throws OverflowException for numbers beyond the long range and FormatException for
            /// empty or non-numeric text; on success it replaces the current number.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                m_val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(CondimentSetID a, CondimentSetID b)
            {
                return a.m_val == b.m_val;
            }

            public static bool operator !=(CondimentSetID a, CondimentSetID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Matches on number for boxed int, boxed long or CondimentSetID. A boxed
            /// CondimentSetCondID with the same number is a different type and returns false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is CondimentSetID && m_val == ((CondimentSetID)obj).m_val;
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
            /// Zero means no key has been assigned; any other number, including a negative one,
            /// counts as valid.
            /// </summary>
            public bool Valid
            {
                get { return m_val != 0L; }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Allows CondimentSetID to be used directly as a long, for example in key + 1, which
            /// yields a long and not a key.
            /// </summary>
            public static implicit operator long(CondimentSetID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get { return m_val; }
            }
        }

        /// <summary>
        /// Key class for ConfigID.
        /// </summary>
        public struct ConfigID : IXmlSerializable
        {
            /// <summary>
            /// The key number as a 32-bit int; zero marks the unset state.
            /// </summary>
            int m_val;

            public ConfigID(ConfigID p)
            {
                m_val = p.m_val;
            }

            internal ConfigID(int val)
            {
                m_val = val;
            }

            public ConfigID Copy()
            {
                return new ConfigID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Parsed as a 32-bit int, so "2147483647" is accepted while "2147483648" throws
            /// OverflowException.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                m_val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(ConfigID a, ConfigID b)
            {
                return a.m_val == b.m_val;
            }

            public static bool operator !=(ConfigID a, ConfigID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// A boxed long is compared after widening the int field, so key 7 equals (object)7L. A
            /// boxed long above int range can never match.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is ConfigID && m_val == ((ConfigID)obj).m_val;
            }

            /// <summary>
            /// Binds only for int arguments; Equals(7L) cannot convert long to int, so it boxes and
            /// goes through Equals(object), which still returns true for key 7.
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
            /// Zero is the unset state: a default ConfigID, or one read from the text "0", reports
            /// false.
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
            /// Converts implicitly to int, so key == 7 compiles as an int comparison through this
            /// conversion.
            /// </summary>
            public static implicit operator int(ConfigID p)
            {
                return p.m_val;
            }

            public int Value
            {
                get { return m_val; }
            }
        }

        /// <summary>
        /// Key class for ConfirmParamID.
        /// </summary>
        public struct ConfirmParamID : IXmlSerializable
        {
            /// <summary>
            /// 32-bit key number; every member reads or writes this one field.
            /// </summary>
            int m_val;

            public ConfirmParamID(ConfirmParamID p)
            {
                m_val = p.m_val;
            }

            internal ConfirmParamID(int val)
            {
                m_val = val;
            }

            public ConfirmParamID Copy()
            {
                return new ConfirmParamID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Leaves the reader positioned after the element's end tag; the parse follows the same
            /// int rules as the other int keys, with empty text throwing FormatException.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                m_val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(ConfirmParamID a, ConfirmParamID b)
            {
                return a.m_val == b.m_val;
            }

            public static bool operator !=(ConfirmParamID a, ConfirmParamID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Boxed int and long are compared by number, and another ConfirmParamID is compared by
            /// its field; every other object yields false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is ConfirmParamID && m_val == ((ConfirmParamID)obj).m_val;
            }

            /// <summary>
            /// An unboxed int comparison, used whenever the argument is statically an int.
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
            /// Non-zero means assigned; new ConfirmParamID() holds 0 and so is not valid.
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
            /// One-way conversion to int; an int cannot be turned back into a ConfirmParamID except
            /// by the internal constructor.
            /// </summary>
            public static implicit operator int(ConfirmParamID p)
            {
                return p.m_val;
            }

            /// <summary>
            /// Same number as the implicit conversion, for call sites that want it written out.
            /// </summary>
            public int Value
            {
                get { return m_val; }
            }
        }

        /// <summary>
        /// Unique identification of a combo.
        /// </summary>
        public struct ComboID : IXmlSerializable
        {
            /// <summary>
            /// The combo number as an int; 0 is the unset value.
            /// </summary>
            int m_val;

            public ComboID(ComboID p)
            {
                m_val = p.m_val;
            }

            internal ComboID(int val)
            {
                m_val = val;
            }

            public ComboID Copy()
            {
                return new ComboID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Parses the element text as an int; out-of-range text throws OverflowException, and
            /// ill-formed text throws FormatException.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                m_val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(ComboID a, ComboID b)
            {
                return a.m_val == b.m_val;
            }

            public static bool operator !=(ComboID a, ComboID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Key 12 equals (object)12 and (object)12L. It does not equal (object)"12", because
            /// strings are not parsed here.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is ComboID && m_val == ((ComboID)obj).m_val;
            }

            /// <summary>
            /// Int comparison without boxing, used for calls such as combo.Equals(12).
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
            /// A ComboID is valid once it holds any non-zero number.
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
            /// Lets a ComboID be used as an int index or argument; there is no conversion back.
            /// </summary>
            public static implicit operator int(ComboID p)
            {
                return p.m_val;
            }

            public int Value
            {
                get { return m_val; }
            }
        }

        /// <summary>
        /// Unique identification of a combo group for a substitution cost.
        /// </summary>
        public partial struct ComboGroupSubstitutionId : IXmlSerializable
        {
            /// <summary>
            /// The field is parsed as a long via Convert.ToInt64, and the reader is moved past the
            /// element's end tag.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                m_val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
            }

            /// <summary>
            /// Writes the number as plain decimal text, the form ReadXml expects.
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(ComboGroupSubstitutionId a, ComboGroupSubstitutionId b)
            {
                return a.m_val == b.m_val;
            }

            public static bool operator !=(ComboGroupSubstitutionId a, ComboGroupSubstitutionId b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Boxed int and long values compare by number; any other type, or null, returns false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is ComboGroupSubstitutionId && m_val == ((ComboGroupSubstitutionId)obj).m_val;
            }

            /// <summary>
            /// Also receives int arguments through implicit widening, so Equals(4) compares against
            /// 4L.
            /// </summary>
            public bool Equals(long p)
            {
                return m_val == p;
            }

            /// <summary>
            /// The hash comes from the same number used by ==, so equal keys share a hash.
            /// </summary>
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            /// <summary>
            /// Zero means unset; a default ComboGroupSubstitutionId reports false.
            /// </summary>
            public bool Valid
            {
                get { return m_val != 0L; }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// One-way conversion to long, so the key can be passed to code expecting its raw
            /// number.
            /// </summary>
            public static implicit operator long(ComboGroupSubstitutionId p)
            {
                return p.m_val;
            }

            /// <summary>
            /// Same number as the implicit conversion, for call sites that want it written out.
            /// </summary>
            public long Value
            {
                get { return m_val; }
            }
        }

        /// <summary>
        /// Unique identification of a combo side.
        /// </summary>
        public struct ComboSideID : IXmlSerializable
        {
            /// <summary>
            /// The side number as an int; zero is treated as unset.
            /// </summary>
            int m_val;

            public ComboSideID(ComboSideID p)
            {
                m_val = p.m_val;
            }

            internal ComboSideID(int val)
            {
                m_val = val;
            }

            public ComboSideID Copy()
            {
                return new ComboSideID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// An empty element throws FormatException instead of producing zero, so an unset key
            /// must be written as "0".
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                m_val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(ComboSideID a, ComboSideID b)
            {
                return a.m_val == b.m_val;
            }

            public static bool operator !=(ComboSideID a, ComboSideID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Numeric comparison against boxed int or long. A boxed ComboID with the same number
            /// is a different type and returns false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is ComboSideID && m_val == ((ComboSideID)obj).m_val;
            }

            /// <summary>
            /// Direct int comparison for unboxed int arguments.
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
            /// True for any non-zero number.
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
            /// One-way conversion to int; ComboSideID 2 can be used as the int 2.
            /// </summary>
            public static implicit operator int(ComboSideID p)
            {
                return p.m_val;
            }

            public int Value
            {
                get { return m_val; }
            }
        }

        /// <summary>
        /// Key class for ContentDataID.
        /// </summary>
        public struct ContentDataID : IXmlSerializable
        {
            /// <summary>
            /// The content data number as a long; 0 means unset.
            /// </summary>
            long m_val;

            public ContentDataID(ContentDataID p)
            {
                m_val = p.m_val;
            }

            internal ContentDataID(long val)
            {
                m_val = val;
            }

            public ContentDataID Copy()
            {
                return new ContentDataID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Parses up to the full long range; the reader ends up positioned after the element.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                m_val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(ContentDataID a, ContentDataID b)
            {
                return a.m_val == b.m_val;
            }

            public static bool operator !=(ContentDataID a, ContentDataID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Boxed ints are widened, so (object)8 equals key 8L; a boxed string "8" does not.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is ContentDataID && m_val == ((ContentDataID)obj).m_val;
            }

            /// <summary>
            /// Also used for int arguments, which widen to long.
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
            /// Zero, including the default value, reports as not valid.
            /// </summary>
            public bool Valid
            {
                get { return m_val != 0L; }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// One-way conversion exposing the long; there is no implicit path from long back to
            /// ContentDataID.
            /// </summary>
            public static implicit operator long(ContentDataID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get { return m_val; }
            }
        }

        /// <summary>
        /// Key class for ContentGroupID.
        /// </summary>
        public struct ContentGroupID : IXmlSerializable
        {
            /// <summary>
            /// The content group number as an int.
            /// </summary>
            int m_val;

            public ContentGroupID(ContentGroupID p)
            {
                m_val = p.m_val;
            }

            internal ContentGroupID(int val)
            {
                m_val = val;
            }

            public ContentGroupID Copy()
            {
                return new ContentGroupID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Int parse of the element text; "-1" is accepted and yields a valid (non-zero) key.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                m_val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(ContentGroupID a, ContentGroupID b)
            {
                return a.m_val == b.m_val;
            }

            public static bool operator !=(ContentGroupID a, ContentGroupID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Key 5 equals (object)5 and (object)5L; a boxed uint or short falls through to the
            /// type test and gives false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is ContentGroupID && m_val == ((ContentGroupID)obj).m_val;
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
            /// Only zero counts as unset, so negative numbers are valid.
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
            /// Lets ContentGroupID be passed as an int; arithmetic on it yields a plain int.
            /// </summary>
            public static implicit operator int(ContentGroupID p)
            {
                return p.m_val;
            }

            public int Value
            {
                get { return m_val; }
            }
        }

        /// <summary>
        /// Key class for ContentGroupDataID.
        /// </summary>
        public struct ContentGroupDataID : IXmlSerializable
        {
            /// <summary>
            /// Int field holding the key number; every member below uses only this value.
            /// </summary>
            int m_val;

            public ContentGroupDataID(ContentGroupDataID p)
            {
                m_val = p.m_val;
            }

            internal ContentGroupDataID(int val)
            {
                m_val = val;
            }

            public ContentGroupDataID Copy()
            {
                return new ContentGroupDataID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Parses the text as an int; failures throw before the field changes, so the previous
            /// number stays intact.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                m_val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(ContentGroupDataID a, ContentGroupDataID b)
            {
                return a.m_val == b.m_val;
            }

            public static bool operator !=(ContentGroupDataID a, ContentGroupDataID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Matches boxed int, boxed long or another ContentGroupDataID by number; all else is
            /// false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is ContentGroupDataID && m_val == ((ContentGroupDataID)obj).m_val;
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
            /// False for 0, the value every default-constructed ContentGroupDataID holds.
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
            /// One-way conversion to int.
            /// </summary>
            public static implicit operator int(ContentGroupDataID p)
            {
                return p.m_val;
            }

            public int Value
            {
                get { return m_val; }
            }
        }

        /// <summary>
        /// Key class for ContentID.
        /// </summary>
        public struct ContentID : IXmlSerializable
        {
            /// <summary>
            /// The content number as a long; zero is unset.
            /// </summary>
            long m_val;

            public ContentID(ContentID p)
            {
                m_val = p.m_val;
            }

            internal ContentID(long val)
            {
                m_val = val;
            }

            public ContentID Copy()
            {
                return new ContentID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Long parse of the element text; OverflowException above 9223372036854775807,
            /// FormatException for empty text.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                m_val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(ContentID a, ContentID b)
            {
                return a.m_val == b.m_val;
            }

            public static bool operator !=(ContentID a, ContentID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Boxed int and long compare by value; any other boxed type, or null, returns false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is ContentID && m_val == ((ContentID)obj).m_val;
            }

            /// <summary>
            /// Direct long comparison that also serves int arguments through widening.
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
            /// Non-zero numbers, including negatives, are valid.
            /// </summary>
            public bool Valid
            {
                get { return m_val != 0L; }
            }

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Implicit conversion lets key == 10L compile as a long comparison.
            /// </summary>
            public static implicit operator long(ContentID p)
            {
                return p.m_val;
            }

            public long Value
            {
                get { return m_val; }
            }
        }

        /// <summary>
        /// Key class for ContentTypeID.
        /// </summary>
        public struct ContentTypeID : IXmlSerializable
        {
            /// <summary>
            /// The content type number as an int; 0 is the unset value.
            /// </summary>
            int m_val;

            public ContentTypeID(ContentTypeID p)
            {
                m_val = p.m_val;
            }

            internal ContentTypeID(int val)
            {
                m_val = val;
            }

            public ContentTypeID Copy()
            {
                return new ContentTypeID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Int parse; a value such as "4294967296" throws OverflowException.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                m_val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(ContentTypeID a, ContentTypeID b)
            {
                return a.m_val == b.m_val;
            }

            public static bool operator !=(ContentTypeID a, ContentTypeID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Numeric comparison for boxed int and long; a boxed long outside int range never
            /// matches.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is ContentTypeID && m_val == ((ContentTypeID)obj).m_val;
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
            /// Zero means unset; default(ContentTypeID) reports false.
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
            /// One-way conversion to int.
            /// </summary>
            public static implicit operator int(ContentTypeID p)
            {
                return p.m_val;
            }

            public int Value
            {
                get { return m_val; }
            }
        }

        /// <summary>
        /// Key class for CredDrv.
        /// </summary>
        public struct CredDrvID : IXmlSerializable
        {
            /// <summary>
            /// The CredDrv key number as an int.
            /// </summary>
            int m_val;

            public CredDrvID(CredDrvID p)
            {
                m_val = p.m_val;
            }

            internal CredDrvID(int val)
            {
                m_val = val;
            }

            public CredDrvID Copy()
            {
                return new CredDrvID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Reads and consumes the element, then parses its text as an int; empty text throws
            /// FormatException.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                m_val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(CredDrvID a, CredDrvID b)
            {
                return a.m_val == b.m_val;
            }

            public static bool operator !=(CredDrvID a, CredDrvID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Key 6 equals (object)6 and (object)6L; it does not equal a CredDrvInstID holding 6,
            /// because the type test fails.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is CredDrvID && m_val == ((CredDrvID)obj).m_val;
            }

            /// <summary>
            /// Unboxed int comparison used for plain int arguments.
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
            /// Zero marks an unset key.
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
            /// Lets the key be used where an int is expected, with no conversion back.
            /// </summary>
            public static implicit operator int(CredDrvID p)
            {
                return p.m_val;
            }

            /// <summary>
            /// Same number as the implicit conversion, for call sites that want it written out.
            /// </summary>
            public int Value
            {
                get { return m_val; }
            }
        }

        /// <summary>
        /// Key class for CredDrvInst.
        /// </summary>
        public struct CredDrvInstID : IXmlSerializable
        {
            /// <summary>
            /// The CredDrvInst key number as an int.
            /// </summary>
            int m_val;

            public CredDrvInstID(CredDrvInstID p)
            {
                m_val = p.m_val;
            }

            /// <summary>
            /// Internal, so outside the assembly a CredDrvInstID cannot be built from a raw int
            /// through this constructor.
            /// </summary>
            internal CredDrvInstID(int val)
            {
                m_val = val;
            }

            public CredDrvInstID Copy()
            {
                return new CredDrvInstID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Int parse of the element text, following the same overflow and empty-text rules as
            /// the other int keys.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                m_val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(CredDrvInstID a, CredDrvInstID b)
            {
                return a.m_val == b.m_val;
            }

            public static bool operator !=(CredDrvInstID a, CredDrvInstID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Compares by number with boxed int, boxed long or another CredDrvInstID; everything
            /// else gives false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is CredDrvInstID && m_val == ((CredDrvInstID)obj).m_val;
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
            /// False only for zero.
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
            /// One-way conversion to int.
            /// </summary>
            public static implicit operator int(CredDrvInstID p)
            {
                return p.m_val;
            }

            public int Value
            {
                get { return m_val; }
            }
        }

        /// <summary>
        /// Key class for CredParamID.
        /// </summary>
        public struct CredParamID : IXmlSerializable
        {
            /// <summary>
            /// The CredParam key number as an int.
            /// </summary>
            int m_val;

            public CredParamID(CredParamID p)
            {
                m_val = p.m_val;
            }

            /// <summary>
            /// Internal raw-value constructor; outside callers get keys from copies, default or
            /// ReadXml.
            /// </summary>
            internal CredParamID(int val)
            {
                m_val = val;
            }

            public CredParamID Copy()
            {
                return new CredParamID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Parses the element's text as an int and leaves the reader after the element.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                m_val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(CredParamID a, CredParamID b)
            {
                return a.m_val == b.m_val;
            }

            public static bool operator !=(CredParamID a, CredParamID b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Boxed int and long match by value, so key 11 equals (object)11L; null and other
            /// types give false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return m_val == (int)obj;
                if (obj is long)
                    return m_val == (long)obj;
                return obj is CredParamID && m_val == ((CredParamID)obj).m_val;
            }

            /// <summary>
            /// Direct int comparison; a long argument instead goes through Equals(object).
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
            /// Zero, the default, is the only not-valid value.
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
            /// One-way conversion exposing the int.
            /// </summary>
            public static implicit operator int(CredParamID p)
            {
                return p.m_val;
            }

            /// <summary>
            /// Same number as the implicit conversion, for call sites that want it written out.
            /// </summary>
            public int Value
            {
                get { return m_val; }
            }
        }
    }
}
