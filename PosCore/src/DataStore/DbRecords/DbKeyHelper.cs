/*
 * Defines strongly typed key wrappers nested inside DbKey. Each wrapper holds a single int or long
 * record number, so keys for different tables carry distinct types. TendMedTaxExmptID through
 * WkstaRvcTouchscrnID all follow one pattern: an internal constructor from the raw number, a copy
 * constructor and Copy, and XML read and write of the bare number as element text. They also share
 * equality against the same wrapper or a boxed int or long, a Valid flag that is false only for
 * zero, and a one-way implicit conversion back to the raw number. Because each wrapper is a
 * struct, default(T) holds zero and so reports Valid as false.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public partial struct DbKey
    {
        #region Public Key Types
        /// <summary>
        /// Key wrapper over an int. The members below repeat in every wrapper in this file, and
        /// only the type name and the backing type (int or long) change. What is said here for one
        /// int-backed key therefore holds for the others.
        /// </summary>
        public struct TendMedTaxExmptID : IXmlSerializable
        {
            /// <summary>
            /// The only state. Zero is both the default value and the value Valid treats as no key.
            /// </summary>
            int m_val;
            /// <summary>
            /// Public copy constructor. Code outside the assembly can duplicate a key it already
            /// holds, but cannot build one from a bare number.
            /// </summary>
            public TendMedTaxExmptID(TendMedTaxExmptID p) { m_val = p.m_val; }
            /// <summary>
            /// Internal, so only code in this assembly can turn a raw database number into a key.
            /// Outside callers obtain keys from that code or through ReadXml.
            /// </summary>
            internal TendMedTaxExmptID(int val) { m_val = val; }

            /// <summary>
            /// Returns a new instance with the same number by way of the copy constructor. Because
            /// the type is a struct, plain assignment yields the same result.
            /// </summary>
            public TendMedTaxExmptID Copy()
            {
                return new TendMedTaxExmptID(this);
            }

            /// <summary>
            /// IXmlSerializable implementers return null here. XmlSerializer then handles this type
            /// only through ReadXml and WriteXml.
            /// </summary>
            public XmlSchema GetSchema()
            {
                return (null);
            }

            /// <summary>
            /// Reads the current element's text as a string, then converts it. ReadElementContentAs
            /// also moves the reader past the end tag, which leaves the caller on the next node.
            /// Convert.ToInt32 throws FormatException for text such as abc and OverflowException
            /// for 3000000000, which exceeds the int range.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                // Assigned only after the conversion succeeds, so a read that throws leaves the
                // previous number untouched.
                m_val = val;
            }

            /// <summary>
            /// Writes only the number as text. The serializer opens the surrounding element before
            /// this call and closes it afterwards, so a key of 42 appears as the text 42 between
            /// those tags, which ReadXml reads back.
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// Compares the stored numbers only. Two keys of this type holding 15 are equal however
            /// each was obtained.
            /// </summary>
            public static bool operator ==(TendMedTaxExmptID a, TendMedTaxExmptID b) { return (a.m_val.Equals(b.m_val)); }
            public static bool operator !=(TendMedTaxExmptID a, TendMedTaxExmptID b) { return !(a == b); }
            /// <summary>
            /// Accepts a boxed int, a boxed long or another TendMedTaxExmptID. For a boxed long the
            /// int field is widened before comparing, so a key holding 7 equals 7L. A boxed short,
            /// a string or a key of another wrapper type reaches the last branch and returns false,
            /// even when the number matches.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                else if (obj is long)
                    return (m_val == (long)obj);
                else if (obj is TendMedTaxExmptID)
                    return (m_val == ((TendMedTaxExmptID)obj).m_val);
                else
                    return false;
            }
            /// <summary>
            /// Typed overload picked by overload resolution when an int is passed. key.Equals(7)
            /// binds here rather than to Equals(object), with the same result either way.
            /// </summary>
            public bool Equals(int p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            /// <summary>
            /// Uses the field's own hash, so two keys of this type that compare equal also hash
            /// alike, as hashed collections require.
            /// </summary>
            public override int GetHashCode() { return (m_val.GetHashCode()); }
            /// <summary>
            /// False only for zero. Any other number counts as valid, including negatives such as
            /// -1, and a default-initialised key is invalid.
            /// </summary>
            public bool Valid { get { return !0.Equals(m_val); } }
            /// <summary>
            /// Writes the plain number with no type name, the same text WriteXml emits.
            /// </summary>
            public override string ToString() { return (m_val.ToString()); }
            /// <summary>
            /// Implicit, so a key can be passed wherever an int is expected. Nothing converts the
            /// other way, so a bare int cannot stand in for a key. The conversion also lets key ==
            /// 5 compile through built-in int equality, since the wrapper's own == needs two keys.
            /// </summary>
            public static implicit operator int(TendMedTaxExmptID p) { return p.m_val; }
            /// <summary>
            /// Same number as the implicit conversion, for callers who want the read to be
            /// explicit.
            /// </summary>
            public int Value { get { return m_val; } }
        }
        /// <summary>
        /// Same pattern as TendMedTaxExmptID, but backed by a long, so the full 64-bit range
        /// round-trips through XML.
        /// </summary>
        public struct TextDtlID : IXmlSerializable
        {
            /// <summary>
            /// Sixty-four-bit backing number. Zero again marks an unset key.
            /// </summary>
            long m_val;
            public TextDtlID(TextDtlID p) { m_val = p.m_val; }
            internal TextDtlID(long val) { m_val = val; }

            public TextDtlID Copy()
            {
                return new TextDtlID(this);
            }

            public XmlSchema GetSchema()
            {
                return (null);
            }

            public void ReadXml(XmlReader reader)
            {
                // Convert.ToInt64 accepts values up to 9223372036854775807. Text such as
                // 3000000000, which an int-backed key rejects with OverflowException, reads here
                // without error.
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(TextDtlID a, TextDtlID b) { return (a.m_val.Equals(b.m_val)); }
            public static bool operator !=(TextDtlID a, TextDtlID b) { return !(a == b); }
            public override bool Equals(object obj)
            {
                // A boxed int is widened to long before comparing, so a key holding 5 equals both
                // (object)5 and (object)5L.
                if (obj is int)
                    return (m_val == (int)obj);
                else if (obj is long)
                    return (m_val == (long)obj);
                else if (obj is TextDtlID)
                    return (m_val == ((TextDtlID)obj).m_val);
                else
                    return false;
            }
            /// <summary>
            /// Takes a long, so an int argument as in Equals(5) widens implicitly and binds here.
            /// </summary>
            public bool Equals(long p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode() { return (m_val.GetHashCode()); }
            /// <summary>
            /// Compares against 0L so both sides are long. Only the exact value zero is invalid.
            /// </summary>
            public bool Valid { get { return !0L.Equals(m_val); } }
            public override string ToString() { return (m_val.ToString()); }
            /// <summary>
            /// The target type is long, matching the field, so the conversion never loses digits.
            /// </summary>
            public static implicit operator long(TextDtlID p) { return p.m_val; }
            public long Value { get { return m_val; } }
        }
        /// <summary>
        /// Int-backed key with the same members and behaviour as TendMedTaxExmptID.
        /// </summary>
        public struct TillDetailID : IXmlSerializable
        {
            int m_val;
            public TillDetailID(TillDetailID p) { m_val = p.m_val; }
            internal TillDetailID(int val) { m_val = val; }

            public TillDetailID Copy()
            {
                return new TillDetailID(this);
            }

            public XmlSchema GetSchema()
            {
                return (null);
            }

            public void ReadXml(XmlReader reader)
            {
                // Convert.ToInt32 on a string allows surrounding whitespace and a leading sign, so
                // text such as " 12 " or "+12" reads as 12. Text such as "12.0" throws
                // FormatException.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// Takes two TillDetailIDs. Comparing a TillDetailID with a different int wrapper via
            /// == still compiles through both implicit int conversions and compares raw numbers,
            /// whereas Equals(object) between the two returns false.
            /// </summary>
            public static bool operator ==(TillDetailID a, TillDetailID b) { return (a.m_val.Equals(b.m_val)); }
            public static bool operator !=(TillDetailID a, TillDetailID b) { return !(a == b); }
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                else if (obj is long)
                    return (m_val == (long)obj);
                else if (obj is TillDetailID)
                    return (m_val == ((TillDetailID)obj).m_val);
                else
                    return false;
            }
            public bool Equals(int p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode() { return (m_val.GetHashCode()); }
            /// <summary>
            /// Zero means unset. default(TillDetailID).Valid is false, while a key built inside the
            /// assembly from 1 is valid.
            /// </summary>
            public bool Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return (m_val.ToString()); }
            public static implicit operator int(TillDetailID p) { return p.m_val; }
            public int Value { get { return m_val; } }
        }
        /// <summary>
        /// Long-backed key that behaves like TextDtlID.
        /// </summary>
        public struct TimecardID : IXmlSerializable
        {
            long m_val;
            public TimecardID(TimecardID p) { m_val = p.m_val; }
            internal TimecardID(long val) { m_val = val; }

            public TimecardID Copy()
            {
                return new TimecardID(this);
            }

            public XmlSchema GetSchema()
            {
                return (null);
            }

            public void ReadXml(XmlReader reader)
            {
                // Negative text such as -5 converts to -5, and that key then reports Valid as
                // true, since Valid tests only for zero.
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(TimecardID a, TimecardID b) { return (a.m_val.Equals(b.m_val)); }
            public static bool operator !=(TimecardID a, TimecardID b) { return !(a == b); }
            public override bool Equals(object obj)
            {
                // Tests int before long. The order does not change the result, because a boxed
                // value is exactly one of these types.
                if (obj is int)
                    return (m_val == (int)obj);
                else if (obj is long)
                    return (m_val == (long)obj);
                else if (obj is TimecardID)
                    return (m_val == ((TimecardID)obj).m_val);
                else
                    return false;
            }
            public bool Equals(long p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            /// <summary>
            /// Keys with equal numbers share a hash. Different numbers may still collide, which
            /// hashed collections resolve by calling Equals.
            /// </summary>
            public override int GetHashCode() { return (m_val.GetHashCode()); }
            public bool Valid { get { return !0L.Equals(m_val); } }
            public override string ToString() { return (m_val.ToString()); }
            public static implicit operator long(TimecardID p) { return p.m_val; }
            public long Value { get { return m_val; } }
        }
        /// <summary>
        /// Int-backed key following the common pattern.
        /// </summary>
        public struct TimePeriodID : IXmlSerializable
        {
            int m_val;
            public TimePeriodID(TimePeriodID p) { m_val = p.m_val; }
            internal TimePeriodID(int val) { m_val = val; }

            public TimePeriodID Copy()
            {
                // Goes through the copy constructor, so both ways of copying produce identical
                // values.
                return new TimePeriodID(this);
            }

            public XmlSchema GetSchema()
            {
                return (null);
            }

            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                // Int32.ToString writes no group separators, so 1500 is written as 1500, text that
                // Convert.ToInt32 in ReadXml parses back unchanged.
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(TimePeriodID a, TimePeriodID b) { return (a.m_val.Equals(b.m_val)); }
            public static bool operator !=(TimePeriodID a, TimePeriodID b) { return !(a == b); }
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                else if (obj is long)
                    return (m_val == (long)obj);
                else if (obj is TimePeriodID)
                    return (m_val == ((TimePeriodID)obj).m_val);
                else
                    return false;
            }
            public bool Equals(int p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode() { return (m_val.GetHashCode()); }
            public bool Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return (m_val.ToString()); }
            public static implicit operator int(TimePeriodID p) { return p.m_val; }
            public int Value { get { return m_val; } }
        }
        /// <summary>
        /// Int-backed key with the same behaviour as the other int wrappers here.
        /// </summary>
        public struct TmClkParmID : IXmlSerializable
        {
            int m_val;
            public TmClkParmID(TmClkParmID p) { m_val = p.m_val; }
            internal TmClkParmID(int val) { m_val = val; }

            public TmClkParmID Copy()
            {
                return new TmClkParmID(this);
            }

            public XmlSchema GetSchema()
            {
                return (null);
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

            public static bool operator ==(TmClkParmID a, TmClkParmID b) { return (a.m_val.Equals(b.m_val)); }
            public static bool operator !=(TmClkParmID a, TmClkParmID b) { return !(a == b); }
            public override bool Equals(object obj)
            {
                // A boxed short or uint is neither int nor long. Equals((object)(short)3) is
                // therefore false even for a key holding 3.
                if (obj is int)
                    return (m_val == (int)obj);
                else if (obj is long)
                    return (m_val == (long)obj);
                else if (obj is TmClkParmID)
                    return (m_val == ((TmClkParmID)obj).m_val);
                else
                    return false;
            }
            public bool Equals(int p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode() { return (m_val.GetHashCode()); }
            public bool Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return (m_val.ToString()); }
            /// <summary>
            /// Lets the key be used directly in arithmetic or as an int argument. The result is a
            /// plain number and no longer carries the key type.
            /// </summary>
            public static implicit operator int(TmClkParmID p) { return p.m_val; }
            public int Value { get { return m_val; } }
        }
        /// <summary>
        /// Int-backed key following the common pattern.
        /// </summary>
        public struct TmsParamID : IXmlSerializable
        {
            int m_val;
            public TmsParamID(TmsParamID p) { m_val = p.m_val; }
            internal TmsParamID(int val) { m_val = val; }

            public TmsParamID Copy()
            {
                return new TmsParamID(this);
            }

            public XmlSchema GetSchema()
            {
                return (null);
            }

            public void ReadXml(XmlReader reader)
            {
                // An empty element such as <x/> has empty content, which Convert.ToInt32 rejects
                // with FormatException rather than reading as zero.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(TmsParamID a, TmsParamID b) { return (a.m_val.Equals(b.m_val)); }
            public static bool operator !=(TmsParamID a, TmsParamID b) { return !(a == b); }
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                else if (obj is long)
                    return (m_val == (long)obj);
                else if (obj is TmsParamID)
                    return (m_val == ((TmsParamID)obj).m_val);
                else
                    return false;
            }
            public bool Equals(int p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode() { return (m_val.GetHashCode()); }
            /// <summary>
            /// Zero fails this check whether it came from default initialisation or from XML text
            /// 0.
            /// </summary>
            public bool Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return (m_val.ToString()); }
            public static implicit operator int(TmsParamID p) { return p.m_val; }
            public int Value { get { return m_val; } }
        }
        /// <summary>
        /// Int-backed key following the common pattern.
        /// </summary>
        public struct TrkGrpID : IXmlSerializable
        {
            int m_val;
            public TrkGrpID(TrkGrpID p) { m_val = p.m_val; }
            internal TrkGrpID(int val) { m_val = val; }

            public TrkGrpID Copy()
            {
                return new TrkGrpID(this);
            }

            public XmlSchema GetSchema()
            {
                return (null);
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

            public static bool operator ==(TrkGrpID a, TrkGrpID b) { return (a.m_val.Equals(b.m_val)); }
            public static bool operator !=(TrkGrpID a, TrkGrpID b) { return !(a == b); }
            /// <summary>
            /// The type does not implement IEquatable&lt;TrkGrpID&gt;, so
            /// EqualityComparer&lt;TrkGrpID&gt;.Default, used by Dictionary and HashSet, calls this
            /// override and boxes the argument on each call.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                else if (obj is long)
                    return (m_val == (long)obj);
                else if (obj is TrkGrpID)
                    return (m_val == ((TrkGrpID)obj).m_val);
                else
                    return false;
            }
            public bool Equals(int p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            /// <summary>
            /// Hash agrees with ==, so a TrkGrpID used as a dictionary key finds entries stored
            /// under another TrkGrpID with the same number.
            /// </summary>
            public override int GetHashCode() { return (m_val.GetHashCode()); }
            public bool Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return (m_val.ToString()); }
            public static implicit operator int(TrkGrpID p) { return p.m_val; }
            public int Value { get { return m_val; } }
        }
        /// <summary>
        /// Int-backed key following the common pattern.
        /// </summary>
        public struct TrServicesServNameID : IXmlSerializable
        {
            int m_val;
            public TrServicesServNameID(TrServicesServNameID p) { m_val = p.m_val; }
            internal TrServicesServNameID(int val) { m_val = val; }

            public TrServicesServNameID Copy()
            {
                return new TrServicesServNameID(this);
            }

            public XmlSchema GetSchema()
            {
                return (null);
            }

            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                // Conversion happens before the field changes. A reader positioned on a malformed
                // element throws here and the key keeps its old number.
                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// Equality rests on the number alone. Two keys holding 0 are equal to each other even
            /// though neither is valid.
            /// </summary>
            public static bool operator ==(TrServicesServNameID a, TrServicesServNameID b) { return (a.m_val.Equals(b.m_val)); }
            public static bool operator !=(TrServicesServNameID a, TrServicesServNameID b) { return !(a == b); }
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                else if (obj is long)
                    return (m_val == (long)obj);
                else if (obj is TrServicesServNameID)
                    return (m_val == ((TrServicesServNameID)obj).m_val);
                else
                    return false;
            }
            public bool Equals(int p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode() { return (m_val.GetHashCode()); }
            /// <summary>
            /// Callers that need a real record should test this, since a zero key still compares,
            /// hashes and serialises normally.
            /// </summary>
            public bool Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return (m_val.ToString()); }
            public static implicit operator int(TrServicesServNameID p) { return p.m_val; }
            public int Value { get { return m_val; } }
        }
        /// <summary>
        /// Long-backed key that behaves like TextDtlID.
        /// </summary>
        public struct TzIndex : IXmlSerializable
        {
            long m_val;
            public TzIndex(TzIndex p) { m_val = p.m_val; }
            internal TzIndex(long val) { m_val = val; }

            public TzIndex Copy()
            {
                return new TzIndex(this);
            }

            public XmlSchema GetSchema()
            {
                return (null);
            }

            public void ReadXml(XmlReader reader)
            {
                // Reads any 64-bit value. Text beyond the long range, such as 9223372036854775808,
                // throws OverflowException.
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(TzIndex a, TzIndex b) { return (a.m_val.Equals(b.m_val)); }
            public static bool operator !=(TzIndex a, TzIndex b) { return !(a == b); }
            /// <summary>
            /// An int-backed key passed in boxed form is neither int, long nor TzIndex, so the
            /// result is false even when the numbers match.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                else if (obj is long)
                    return (m_val == (long)obj);
                else if (obj is TzIndex)
                    return (m_val == ((TzIndex)obj).m_val);
                else
                    return false;
            }
            public bool Equals(long p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode() { return (m_val.GetHashCode()); }
            public bool Valid { get { return !0L.Equals(m_val); } }
            public override string ToString() { return (m_val.ToString()); }
            /// <summary>
            /// Converts only to long. Assigning a TzIndex to an int variable does not compile
            /// without an explicit cast.
            /// </summary>
            public static implicit operator long(TzIndex p) { return p.m_val; }
            public long Value { get { return m_val; } }
        }
        /// <summary>
        /// Long-backed key that behaves like TextDtlID.
        /// </summary>
        public struct UserExpAssignmentID : IXmlSerializable
        {
            long m_val;
            public UserExpAssignmentID(UserExpAssignmentID p) { m_val = p.m_val; }
            internal UserExpAssignmentID(long val) { m_val = val; }

            public UserExpAssignmentID Copy()
            {
                return new UserExpAssignmentID(this);
            }

            public XmlSchema GetSchema()
            {
                return (null);
            }

            public void ReadXml(XmlReader reader)
            {
                // The whole element is consumed, including its end tag, so calls for consecutive
                // keys in the same stream each start on a fresh element.
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(UserExpAssignmentID a, UserExpAssignmentID b) { return (a.m_val.Equals(b.m_val)); }
            public static bool operator !=(UserExpAssignmentID a, UserExpAssignmentID b) { return !(a == b); }
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                else if (obj is long)
                    return (m_val == (long)obj);
                else if (obj is UserExpAssignmentID)
                    return (m_val == ((UserExpAssignmentID)obj).m_val);
                else
                    return false;
            }
            /// <summary>
            /// An int argument widens to long and binds here. Equals(12) on a key holding 12 is
            /// true.
            /// </summary>
            public bool Equals(long p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode() { return (m_val.GetHashCode()); }
            /// <summary>
            /// Only 0L is invalid. A value of 1 or of long.MaxValue is valid.
            /// </summary>
            public bool Valid { get { return !0L.Equals(m_val); } }
            public override string ToString() { return (m_val.ToString()); }
            public static implicit operator long(UserExpAssignmentID p) { return p.m_val; }
            public long Value { get { return m_val; } }
        }
        /// <summary>
        /// Int-backed key following the common pattern.
        /// </summary>
        public struct VoidReasonID : IXmlSerializable
        {
            int m_val;
            public VoidReasonID(VoidReasonID p) { m_val = p.m_val; }
            internal VoidReasonID(int val) { m_val = val; }

            public VoidReasonID Copy()
            {
                return new VoidReasonID(this);
            }

            public XmlSchema GetSchema()
            {
                return (null);
            }

            public void ReadXml(XmlReader reader)
            {
                // Convert.ToInt32 on a string uses the current culture's number format, the same
                // culture Int32.ToString uses in WriteXml.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(VoidReasonID a, VoidReasonID b) { return (a.m_val.Equals(b.m_val)); }
            public static bool operator !=(VoidReasonID a, VoidReasonID b) { return !(a == b); }
            /// <summary>
            /// Equality through a boxed long widens the int field first. A key holding 4 equals
            /// (object)4L, but a key holding 0 does not equal (object)1L.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                else if (obj is long)
                    return (m_val == (long)obj);
                else if (obj is VoidReasonID)
                    return (m_val == ((VoidReasonID)obj).m_val);
                else
                    return false;
            }
            public bool Equals(int p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode() { return (m_val.GetHashCode()); }
            public bool Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return (m_val.ToString()); }
            /// <summary>
            /// A key of this type can be handed to int-based code such as a numeric query parameter
            /// without an explicit call to Value.
            /// </summary>
            public static implicit operator int(VoidReasonID p) { return p.m_val; }
            public int Value { get { return m_val; } }
        }
        /// <summary>
        /// Long-backed key that behaves like TextDtlID.
        /// </summary>
        public struct WaitQuoteInvervalId : IXmlSerializable
        {
            long m_val;
            public WaitQuoteInvervalId(WaitQuoteInvervalId p) { m_val = p.m_val; }
            internal WaitQuoteInvervalId(long val) { m_val = val; }

            public WaitQuoteInvervalId Copy()
            {
                return new WaitQuoteInvervalId(this);
            }

            public XmlSchema GetSchema()
            {
                return (null);
            }

            public void ReadXml(XmlReader reader)
            {
                // For a stored value of 20, WriteXml emits the text 20, and reading that element
                // restores 20 here.
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(WaitQuoteInvervalId a, WaitQuoteInvervalId b) { return (a.m_val.Equals(b.m_val)); }
            public static bool operator !=(WaitQuoteInvervalId a, WaitQuoteInvervalId b) { return !(a == b); }
            /// <summary>
            /// Other wrapper types are rejected even if they hold the same number. A 5 of this type
            /// is not equal to a boxed 5 of another key type.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                else if (obj is long)
                    return (m_val == (long)obj);
                else if (obj is WaitQuoteInvervalId)
                    return (m_val == ((WaitQuoteInvervalId)obj).m_val);
                else
                    return false;
            }
            public bool Equals(long p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode() { return (m_val.GetHashCode()); }
            /// <summary>
            /// Default-initialised instances hold 0L and report false.
            /// </summary>
            public bool Valid { get { return !0L.Equals(m_val); } }
            public override string ToString() { return (m_val.ToString()); }
            public static implicit operator long(WaitQuoteInvervalId p) { return p.m_val; }
            public long Value { get { return m_val; } }
        }
        /// <summary>
        /// Int-backed key following the common pattern.
        /// </summary>
        public struct WkstaOrdDvcID : IXmlSerializable
        {
            int m_val;
            public WkstaOrdDvcID(WkstaOrdDvcID p) { m_val = p.m_val; }
            internal WkstaOrdDvcID(int val) { m_val = val; }

            public WkstaOrdDvcID Copy()
            {
                return new WkstaOrdDvcID(this);
            }

            public XmlSchema GetSchema()
            {
                return (null);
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

            public static bool operator ==(WkstaOrdDvcID a, WkstaOrdDvcID b) { return (a.m_val.Equals(b.m_val)); }
            public static bool operator !=(WkstaOrdDvcID a, WkstaOrdDvcID b) { return !(a == b); }
            public override bool Equals(object obj)
            {
                // The long branch lets a key holding 9 match a value stored as 9L in an
                // object-typed field.
                if (obj is int)
                    return (m_val == (int)obj);
                else if (obj is long)
                    return (m_val == (long)obj);
                else if (obj is WkstaOrdDvcID)
                    return (m_val == ((WkstaOrdDvcID)obj).m_val);
                else
                    return false;
            }
            public bool Equals(int p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode() { return (m_val.GetHashCode()); }
            /// <summary>
            /// A value read from XML text 0 is invalid, just like an unset key.
            /// </summary>
            public bool Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return (m_val.ToString()); }
            public static implicit operator int(WkstaOrdDvcID p) { return p.m_val; }
            public int Value { get { return m_val; } }
        }
        /// <summary>
        /// Int-backed key following the common pattern.
        /// </summary>
        public struct WkstaParamID : IXmlSerializable
        {
            int m_val;
            public WkstaParamID(WkstaParamID p) { m_val = p.m_val; }
            internal WkstaParamID(int val) { m_val = val; }

            public WkstaParamID Copy()
            {
                return new WkstaParamID(this);
            }

            public XmlSchema GetSchema()
            {
                return (null);
            }

            public void ReadXml(XmlReader reader)
            {
                // OverflowException is thrown for text below int.MinValue as well as above
                // int.MaxValue, for example -2147483649.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// Compares numbers, so two WkstaParamID copies made with Copy or the copy constructor
            /// are always equal to the original.
            /// </summary>
            public static bool operator ==(WkstaParamID a, WkstaParamID b) { return (a.m_val.Equals(b.m_val)); }
            public static bool operator !=(WkstaParamID a, WkstaParamID b) { return !(a == b); }
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                else if (obj is long)
                    return (m_val == (long)obj);
                else if (obj is WkstaParamID)
                    return (m_val == ((WkstaParamID)obj).m_val);
                else
                    return false;
            }
            public bool Equals(int p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode() { return (m_val.GetHashCode()); }
            public bool Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return (m_val.ToString()); }
            public static implicit operator int(WkstaParamID p) { return p.m_val; }
            public int Value { get { return m_val; } }
        }
        /// <summary>
        /// Int-backed key following the common pattern.
        /// </summary>
        public struct WkstaPrtID : IXmlSerializable
        {
            int m_val;
            public WkstaPrtID(WkstaPrtID p) { m_val = p.m_val; }
            internal WkstaPrtID(int val) { m_val = val; }

            public WkstaPrtID Copy()
            {
                return new WkstaPrtID(this);
            }

            public XmlSchema GetSchema()
            {
                return (null);
            }

            public void ReadXml(XmlReader reader)
            {
                // Whitespace around the digits is tolerated, so pretty-printed XML with line
                // breaks inside the element still reads correctly.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(WkstaPrtID a, WkstaPrtID b) { return (a.m_val.Equals(b.m_val)); }
            public static bool operator !=(WkstaPrtID a, WkstaPrtID b) { return !(a == b); }
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                else if (obj is long)
                    return (m_val == (long)obj);
                else if (obj is WkstaPrtID)
                    return (m_val == ((WkstaPrtID)obj).m_val);
                else
                    return false;
            }
            public bool Equals(int p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            /// <summary>
            /// Int32's hash is the value itself, so a key holding 8 hashes to 8.
            /// </summary>
            public override int GetHashCode() { return (m_val.GetHashCode()); }
            public bool Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return (m_val.ToString()); }
            public static implicit operator int(WkstaPrtID p) { return p.m_val; }
            public int Value { get { return m_val; } }
        }
        /// <summary>
        /// Int-backed key following the common pattern.
        /// </summary>
        public struct WkstaRvcTouchscrnID : IXmlSerializable
        {
            int m_val;
            public WkstaRvcTouchscrnID(WkstaRvcTouchscrnID p) { m_val = p.m_val; }
            internal WkstaRvcTouchscrnID(int val) { m_val = val; }

            public WkstaRvcTouchscrnID Copy()
            {
                return new WkstaRvcTouchscrnID(this);
            }

            public XmlSchema GetSchema()
            {
                return (null);
            }

            public void ReadXml(XmlReader reader)
            {
                // The string overload of ReadElementContentAs is used and the text is converted
                // afterwards, so the parsing rules are those of Convert.ToInt32, not the XML
                // schema integer rules.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(WkstaRvcTouchscrnID a, WkstaRvcTouchscrnID b) { return (a.m_val.Equals(b.m_val)); }
            public static bool operator !=(WkstaRvcTouchscrnID a, WkstaRvcTouchscrnID b) { return !(a == b); }
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (m_val == (int)obj);
                else if (obj is long)
                    return (m_val == (long)obj);
                else if (obj is WkstaRvcTouchscrnID)
                    return (m_val == ((WkstaRvcTouchscrnID)obj).m_val);
                else
                    return false;
            }
            public bool Equals(int p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode() { return (m_val.GetHashCode()); }
            /// <summary>
            /// Any nonzero number, positive or negative, makes the key valid.
            /// </summary>
            public bool Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return (m_val.ToString()); }
            public static implicit operator int(WkstaRvcTouchscrnID p) { return p.m_val; }
            public int Value { get { return m_val; } }
        }
        public partial struct WkstnRoutingGroupID : IXmlSerializable
        {
            /// <summary>
            /// Int backing number for this key. Zero is its default.
            /// </summary>
            int m_val;
            /// <summary>
            /// Copy constructor with the same role as in the other wrappers.
            /// </summary>
            public WkstnRoutingGroupID(WkstnRoutingGroupID p) { m_val = p.m_val; }
            /// <summary>
            /// Internal, so only code in this assembly can build this key from a raw int.
            /// </summary>
            internal WkstnRoutingGroupID(int val) { m_val = val; }
        }
        #endregion //public key types
    }
}
