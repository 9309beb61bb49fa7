/*
 * Defines strongly typed database keys, nested in the partial DbKey struct, each wrapping one
 * Int32 or Int64 so that keys for different records cannot be swapped by plain assignment. Every
 * key struct follows the same pattern. It can be copied, it is read from and written to XML as the
 * bare number, it compares by value against its own type and against boxed int or long, and it
 * converts implicitly to its underlying integer. Zero is the unset value, so a default-constructed
 * key reports Valid as false. Raw numbers become keys only through internal constructors, ReadXml
 * or EmployeeID.FromValue, so code outside the assembly can only obtain keys, not invent them.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public partial struct DbKey
    {
        public partial struct DscntAwardGrpID : IXmlSerializable
        {
            /// <summary>
            /// Read-only access to the wrapped Int32; no setter is declared here, so callers get
            /// the raw number without being able to change the key through this property.
            /// </summary>
            public Int32 Value { get { return m_val; } }
        }

        /// <summary>
        /// Wraps an Int64; default(DscntDtlID) holds 0, which Valid reports as unset.
        /// </summary>
        public struct DscntDtlID : IXmlSerializable
        {
            /// <summary>
            /// Copies the single field, so the result is == to the source; plain struct assignment
            /// gives the same effect.
            /// </summary>
            public DscntDtlID(DscntDtlID p) { m_val = p.m_val; }
            /// <summary>
            /// Internal, so code outside the assembly cannot turn an arbitrary Int64 into this key;
            /// it has to obtain one from default, a copy or ReadXml.
            /// </summary>
            internal DscntDtlID(Int64 val) { m_val = val; }

            /// <summary>
            /// Returns an independent value with the same number; later calling ReadXml on the copy
            /// leaves the original untouched, because structs are value types.
            /// </summary>
            public DscntDtlID Copy() { return new DscntDtlID(this); }

            /// <summary>
            /// No schema is supplied; the XML form is only the number as the element's text.
            /// </summary>
            public XmlSchema GetSchema() { return null; }
            /// <summary>
            /// The calling serializer leaves the reader on the key's element; ReadElementContentAs
            /// takes its text and moves past the end tag, so the next sibling is ready. Text "42"
            /// yields 42; empty or non-numeric text makes Convert.ToInt64 throw FormatException,
            /// and text beyond the Int64 range throws OverflowException.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                Int64 id = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                // Parsing into a local first means a throwing conversion leaves m_val at its
                // previous value instead of half-set.
                this.m_val = id;
            }
            /// <summary>
            /// Writes only the digits, with no element of its own; the caller's element wraps them,
            /// which is exactly the shape ReadXml consumes. Example: 1234567890123 is written as
            /// the text 1234567890123.
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// Compares the wrapped numbers only, so two keys built separately from the same value
            /// are equal.
            /// </summary>
            public static bool operator ==(DscntDtlID a, DscntDtlID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(DscntDtlID a, DscntDtlID b) { return !(a == b); }

            /// <summary>
            /// Matches a boxed int, a boxed long or another DscntDtlID; any other type, including a
            /// different key struct that holds the same number, gives false. Example: key 7 equals
            /// (object)7 and (object)7L, and equals nothing when obj is null.
            /// </summary>
            public override bool Equals(Object obj)
            {
                // The Int32 is widened to Int64 before comparing, so negative values match by
                // value: (object)-1 equals a key holding -1.
                if (obj is int) return m_val == (Int32)obj;
                if (obj is Int64) return m_val == (Int64)obj;
                return obj is DscntDtlID && m_val == ((DscntDtlID)obj).m_val;
            }

            /// <summary>
            /// Typed overload for raw Int64 comparisons that avoids boxing the argument.
            /// </summary>
            public bool Equals(Int64 p)
            {
                if ((Object)p == null) return false;
                return m_val == p;
            }

            /// <summary>
            /// The hash comes from the wrapped number, so keys that are == hash alike and work as
            /// dictionary or hash-set keys.
            /// </summary>
            public override int GetHashCode() { return m_val.GetHashCode(); }
            /// <summary>
            /// False only for zero, the value of default(DscntDtlID); any other number, including a
            /// negative one such as -5, counts as valid.
            /// </summary>
            public bool Valid { get { return !0L.Equals(m_val); } }
            /// <summary>
            /// Same text as WriteXml emits, so logs show the value stored in XML.
            /// </summary>
            public override string ToString() { return m_val.ToString(); }

            /// <summary>
            /// Lets a key be passed wherever an Int64 is expected, such as a query parameter; there
            /// is no conversion back, so a raw number never silently becomes a key.
            /// </summary>
            public static implicit operator Int64(DbKey.DscntDtlID p) { return p.m_val; }

            public Int64 Value { get { return m_val; } }
            /// <summary>
            /// The key's only state; every member reads it, and only ReadXml overwrites it after
            /// construction.
            /// </summary>
            private Int64 m_val;
        }

        /// <summary>
        /// Int32 variant of the same key pattern; its range is narrower than the Int64 keys above.
        /// </summary>
        public struct DscntID : IXmlSerializable
        {
            public DscntID(DscntID p) { m_val = p.m_val; }
            /// <summary>
            /// Internal for the same reason as the other key constructors: only assembly code may
            /// mint a DscntID from a raw number.
            /// </summary>
            internal DscntID(Int32 val) { m_val = val; }

            public DscntID Copy() { return new DscntID(this); }

            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                // Convert.ToInt32 rejects text outside the Int32 range: "3000000000" throws
                // OverflowException here, though the same text would load into an Int64 key.
                Int32 id = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = id;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(DscntID a, DscntID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(DscntID a, DscntID b) { return !(a == b); }

            public override bool Equals(Object obj)
            {
                // m_val is widened to Int64 for this test, so DscntID 5 equals (object)5L, while a
                // long such as 4294967301 never matches any DscntID.
                if (obj is int) return m_val == (Int32)obj;
                if (obj is Int64) return m_val == (Int64)obj;
                return obj is DscntID && m_val == ((DscntID)obj).m_val;
            }

            /// <summary>
            /// Typed Int32 comparison without boxing; it agrees with == on the raw numbers.
            /// </summary>
            public bool Equals(Int32 p)
            {
                if ((Object)p == null) return false;
                return m_val == p;
            }

            public override int GetHashCode() { return m_val.GetHashCode(); }
            /// <summary>
            /// Int32 zero test: a DscntID that was never assigned reads as unset.
            /// </summary>
            public bool Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }

            /// <summary>
            /// Converts to Int32, and the language can widen that result to Int64 implicitly, so a
            /// DscntID also fits long parameters.
            /// </summary>
            public static implicit operator Int32(DbKey.DscntID p) { return p.m_val; }

            public Int32 Value { get { return m_val; } }
            private Int32 m_val;
        }

        /// <summary>
        /// Int64 key with the same contract as DscntDtlID: value equality, bare-number XML, zero
        /// meaning unset.
        /// </summary>
        public struct DscntItmzrDscntDtlID : IXmlSerializable
        {
            public DscntItmzrDscntDtlID(DscntItmzrDscntDtlID p) { m_val = p.m_val; }
            internal DscntItmzrDscntDtlID(Int64 val) { m_val = val; }

            public DscntItmzrDscntDtlID Copy() { return new DscntItmzrDscntDtlID(this); }

            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                // An element holding "-12" loads as -12; leading or trailing whitespace is
                // accepted by the Int64 parse, but a decimal point makes it throw.
                Int64 id = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = id;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(DscntItmzrDscntDtlID a, DscntItmzrDscntDtlID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(DscntItmzrDscntDtlID a, DscntItmzrDscntDtlID b) { return !(a == b); }

            public override bool Equals(Object obj)
            {
                // A boxed int is matched by widening it, so comparing against (object)0 is true
                // exactly when Valid is false.
                if (obj is int) return m_val == (Int32)obj;
                if (obj is Int64) return m_val == (Int64)obj;
                return obj is DscntItmzrDscntDtlID && m_val == ((DscntItmzrDscntDtlID)obj).m_val;
            }

            public bool Equals(Int64 p)
            {
                if ((Object)p == null) return false;
                return m_val == p;
            }

            public override int GetHashCode() { return m_val.GetHashCode(); }
            /// <summary>
            /// Zero marks the key as unset; callers test this before using the key in a lookup.
            /// </summary>
            public bool Valid { get { return !0L.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }

            /// <summary>
            /// Widening a stored key to Int64 loses nothing, because the field is itself Int64.
            /// </summary>
            public static implicit operator Int64(DbKey.DscntItmzrDscntDtlID p) { return p.m_val; }

            public Int64 Value { get { return m_val; } }
            private Int64 m_val;
        }

        /// <summary>
        /// Int32 key; a value written by WriteXml always reads back through ReadXml to an equal
        /// key.
        /// </summary>
        public struct DscntItmzrDscntID : IXmlSerializable
        {
            public DscntItmzrDscntID(DscntItmzrDscntID p) { m_val = p.m_val; }
            internal DscntItmzrDscntID(Int32 val) { m_val = val; }

            public DscntItmzrDscntID Copy() { return new DscntItmzrDscntID(this); }

            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                // A value written by an Int64 key larger than Int32.MaxValue (2147483647) cannot
                // be read into this key; the parse throws OverflowException.
                Int32 id = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = id;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(DscntItmzrDscntID a, DscntItmzrDscntID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(DscntItmzrDscntID a, DscntItmzrDscntID b) { return !(a == b); }

            public override bool Equals(Object obj)
            {
                if (obj is int) return m_val == (Int32)obj;
                if (obj is Int64) return m_val == (Int64)obj;
                // Only an exact DscntItmzrDscntID passes this last test; a boxed DscntItmzrID
                // holding the same number returns false.
                return obj is DscntItmzrDscntID && m_val == ((DscntItmzrDscntID)obj).m_val;
            }

            public bool Equals(Int32 p)
            {
                if ((Object)p == null) return false;
                return m_val == p;
            }

            public override int GetHashCode() { return m_val.GetHashCode(); }
            /// <summary>
            /// default(DscntItmzrDscntID).Valid is false, and any assigned non-zero number makes it
            /// true.
            /// </summary>
            public bool Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }

            public static implicit operator Int32(DbKey.DscntItmzrDscntID p) { return p.m_val; }

            public Int32 Value { get { return m_val; } }
            private Int32 m_val;
        }

        /// <summary>
        /// Int32 key; equality, hashing and validity all depend only on the single wrapped number.
        /// </summary>
        public struct DscntItmzrID : IXmlSerializable
        {
            public DscntItmzrID(DscntItmzrID p) { m_val = p.m_val; }
            internal DscntItmzrID(Int32 val) { m_val = val; }

            public DscntItmzrID Copy() { return new DscntItmzrID(this); }

            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                // ReadElementContentAs consumes the whole element, so ReadXml must be called with
                // the reader on this key's start tag.
                Int32 id = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = id;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// The two operands are compared by value; because the parameters are structs, neither
            /// can be null.
            /// </summary>
            public static bool operator ==(DscntItmzrID a, DscntItmzrID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(DscntItmzrID a, DscntItmzrID b) { return !(a == b); }

            public override bool Equals(Object obj)
            {
                if (obj is int) return m_val == (Int32)obj;
                if (obj is Int64) return m_val == (Int64)obj;
                return obj is DscntItmzrID && m_val == ((DscntItmzrID)obj).m_val;
            }

            public bool Equals(Int32 p)
            {
                if ((Object)p == null) return false;
                return m_val == p;
            }

            public override int GetHashCode() { return m_val.GetHashCode(); }
            /// <summary>
            /// Valid compares against the Int32 literal 0, so int.MinValue still counts as valid.
            /// </summary>
            public bool Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }

            /// <summary>
            /// Lets a DscntItmzrID be used directly in arithmetic or as an int argument, for
            /// example id + 1 gives an int.
            /// </summary>
            public static implicit operator Int32(DbKey.DscntItmzrID p) { return p.m_val; }

            public Int32 Value { get { return m_val; } }
            private Int32 m_val;
        }

        /// <summary>
        /// Int32 key that follows the same copy, XML and equality rules as the other discount keys.
        /// </summary>
        public struct DscntMainMenuLvlID : IXmlSerializable
        {
            public DscntMainMenuLvlID(DscntMainMenuLvlID p) { m_val = p.m_val; }
            internal DscntMainMenuLvlID(Int32 val) { m_val = val; }

            public DscntMainMenuLvlID Copy() { return new DscntMainMenuLvlID(this); }

            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                // Text "+8" parses to 8; text such as "8.0" or "0x8" throws FormatException.
                Int32 id = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = id;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(DscntMainMenuLvlID a, DscntMainMenuLvlID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(DscntMainMenuLvlID a, DscntMainMenuLvlID b) { return !(a == b); }

            public override bool Equals(Object obj)
            {
                // A boxed int is compared by value, so (object)3 equals a key holding 3 even
                // though the types differ.
                if (obj is int) return m_val == (Int32)obj;
                if (obj is Int64) return m_val == (Int64)obj;
                return obj is DscntMainMenuLvlID && m_val == ((DscntMainMenuLvlID)obj).m_val;
            }

            public bool Equals(Int32 p)
            {
                if ((Object)p == null) return false;
                return m_val == p;
            }

            public override int GetHashCode() { return m_val.GetHashCode(); }
            /// <summary>
            /// Zero is the unset marker; the wrapped number itself carries no other meaning in
            /// these members.
            /// </summary>
            public bool Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }

            public static implicit operator Int32(DbKey.DscntMainMenuLvlID p) { return p.m_val; }

            public Int32 Value { get { return m_val; } }
            private Int32 m_val;
        }

        /// <summary>
        /// Int32 key; code that builds a key from a raw number must live in the same assembly.
        /// </summary>
        public struct DscntOrdDvcID : IXmlSerializable
        {
            public DscntOrdDvcID(DscntOrdDvcID p) { m_val = p.m_val; }
            /// <summary>
            /// Internal construction from an Int32; outside callers copy or deserialize existing
            /// keys instead.
            /// </summary>
            internal DscntOrdDvcID(Int32 val) { m_val = val; }

            public DscntOrdDvcID Copy() { return new DscntOrdDvcID(this); }

            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                // Convert.ToInt32 throws on an empty element, so a key written as zero must appear
                // as "0" rather than as empty text.
                Int32 id = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = id;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(DscntOrdDvcID a, DscntOrdDvcID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(DscntOrdDvcID a, DscntOrdDvcID b) { return !(a == b); }

            public override bool Equals(Object obj)
            {
                if (obj is int) return m_val == (Int32)obj;
                if (obj is Int64) return m_val == (Int64)obj;
                // Two keys of this type holding equal numbers are equal, which matches the
                // operator and GetHashCode.
                return obj is DscntOrdDvcID && m_val == ((DscntOrdDvcID)obj).m_val;
            }

            public bool Equals(Int32 p)
            {
                if ((Object)p == null) return false;
                return m_val == p;
            }

            public override int GetHashCode() { return m_val.GetHashCode(); }
            /// <summary>
            /// A DscntOrdDvcID read from "0" is indistinguishable from an unset key; both report
            /// Valid as false.
            /// </summary>
            public bool Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }

            public static implicit operator Int32(DbKey.DscntOrdDvcID p) { return p.m_val; }

            public Int32 Value { get { return m_val; } }
            private Int32 m_val;
        }

        /// <summary>
        /// Int32 key; the struct holds no references, so copies never share state.
        /// </summary>
        public struct DscntSubMenuLvlID : IXmlSerializable
        {
            public DscntSubMenuLvlID(DscntSubMenuLvlID p) { m_val = p.m_val; }
            internal DscntSubMenuLvlID(Int32 val) { m_val = val; }

            public DscntSubMenuLvlID Copy() { return new DscntSubMenuLvlID(this); }

            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                // Parsing happens before assignment, so an OverflowException leaves the key's
                // earlier number intact.
                Int32 id = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = id;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(DscntSubMenuLvlID a, DscntSubMenuLvlID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(DscntSubMenuLvlID a, DscntSubMenuLvlID b) { return !(a == b); }

            public override bool Equals(Object obj)
            {
                if (obj is int) return m_val == (Int32)obj;
                if (obj is Int64) return m_val == (Int64)obj;
                // A DscntMainMenuLvlID with the same number does not match; only a boxed int, a
                // boxed long or this exact type can match.
                return obj is DscntSubMenuLvlID && m_val == ((DscntSubMenuLvlID)obj).m_val;
            }

            public bool Equals(Int32 p)
            {
                if ((Object)p == null) return false;
                return m_val == p;
            }

            public override int GetHashCode() { return m_val.GetHashCode(); }
            /// <summary>
            /// Validity is just a non-zero test; it does not check that a matching record exists.
            /// </summary>
            public bool Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }

            public static implicit operator Int32(DbKey.DscntSubMenuLvlID p) { return p.m_val; }

            public Int32 Value { get { return m_val; } }
            private Int32 m_val;
        }

        /// <summary>
        /// Int32 key with the same value semantics as the other discount keys.
        /// </summary>
        public struct DscntTrgGrpID : IXmlSerializable
        {
            public DscntTrgGrpID(DscntTrgGrpID p) { m_val = p.m_val; }
            internal DscntTrgGrpID(Int32 val) { m_val = val; }

            public DscntTrgGrpID Copy() { return new DscntTrgGrpID(this); }

            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                // Element text "17" yields 17, and the reader ends positioned after the element's
                // end tag.
                Int32 id = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = id;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(DscntTrgGrpID a, DscntTrgGrpID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(DscntTrgGrpID a, DscntTrgGrpID b) { return !(a == b); }

            public override bool Equals(Object obj)
            {
                if (obj is int) return m_val == (Int32)obj;
                if (obj is Int64) return m_val == (Int64)obj;
                // Matching the exact struct type keeps keys of different records unequal even when
                // their numbers coincide.
                return obj is DscntTrgGrpID && m_val == ((DscntTrgGrpID)obj).m_val;
            }

            public bool Equals(Int32 p)
            {
                if ((Object)p == null) return false;
                return m_val == p;
            }

            /// <summary>
            /// Hashing the number keeps GetHashCode consistent with == for two DscntTrgGrpID
            /// values.
            /// </summary>
            public override int GetHashCode() { return m_val.GetHashCode(); }
            public bool Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }

            public static implicit operator Int32(DbKey.DscntTrgGrpID p) { return p.m_val; }

            public Int32 Value { get { return m_val; } }
            private Int32 m_val;
        }

        /// <summary>
        /// Int32 key; a default instance is unset until assigned through the internal constructor
        /// or ReadXml.
        /// </summary>
        public struct DTOParamID : IXmlSerializable
        {
            public DTOParamID(DTOParamID p) { m_val = p.m_val; }
            internal DTOParamID(Int32 val) { m_val = val; }

            public DTOParamID Copy() { return new DTOParamID(this); }

            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                // Culture-aware parsing of plain digits yields the same number under typical
                // cultures; signs and separators follow the current culture.
                Int32 id = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = id;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(DTOParamID a, DTOParamID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(DTOParamID a, DTOParamID b) { return !(a == b); }

            public override bool Equals(Object obj)
            {
                if (obj is int) return m_val == (Int32)obj;
                if (obj is Int64) return m_val == (Int64)obj;
                // A boxed DTOParamID with the same number returns true; after unboxing, the fields
                // are compared.
                return obj is DTOParamID && m_val == ((DTOParamID)obj).m_val;
            }

            public bool Equals(Int32 p)
            {
                if ((Object)p == null) return false;
                return m_val == p;
            }

            public override int GetHashCode() { return m_val.GetHashCode(); }
            /// <summary>
            /// A parameter key of 0 is treated as absent by Valid.
            /// </summary>
            public bool Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }

            public static implicit operator Int32(DbKey.DTOParamID p) { return p.m_val; }

            public Int32 Value { get { return m_val; } }
            private Int32 m_val;
        }

        /// <summary>
        /// Int64 key; its range covers values that the Int32 keys cannot hold.
        /// </summary>
        public struct EffectivityID : IXmlSerializable
        {
            public EffectivityID(EffectivityID p) { m_val = p.m_val; }
            internal EffectivityID(Int64 val) { m_val = val; }

            public EffectivityID Copy() { return new EffectivityID(this); }

            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                // Text up to 9223372036854775807 loads; one more digit's worth overflows and
                // throws.
                Int64 id = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = id;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(EffectivityID a, EffectivityID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(EffectivityID a, EffectivityID b) { return !(a == b); }

            public override bool Equals(Object obj)
            {
                // A boxed int is widened before comparing, so an EffectivityID holding 2147483648
                // never equals any boxed int.
                if (obj is int) return m_val == (Int32)obj;
                if (obj is Int64) return m_val == (Int64)obj;
                return obj is EffectivityID && m_val == ((EffectivityID)obj).m_val;
            }

            public bool Equals(Int64 p)
            {
                if ((Object)p == null) return false;
                return m_val == p;
            }

            public override int GetHashCode() { return m_val.GetHashCode(); }
            /// <summary>
            /// 0L is compared as Int64, matching the field's type.
            /// </summary>
            public bool Valid { get { return !0L.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }

            public static implicit operator Int64(DbKey.EffectivityID p) { return p.m_val; }

            public Int64 Value { get { return m_val; } }
            private Int64 m_val;
        }

        /// <summary>
        /// Int32 key for employee-class records, following the shared key contract.
        /// </summary>
        public struct EmpClassID : IXmlSerializable
        {
            public EmpClassID(EmpClassID p) { m_val = p.m_val; }
            internal EmpClassID(Int32 val) { m_val = val; }

            public EmpClassID Copy() { return new EmpClassID(this); }

            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                // Empty element text throws FormatException instead of yielding zero, so an unset
                // key is never read back from empty text.
                Int32 id = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = id;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(EmpClassID a, EmpClassID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(EmpClassID a, EmpClassID b) { return !(a == b); }

            public override bool Equals(Object obj)
            {
                if (obj is int) return m_val == (Int32)obj;
                if (obj is Int64) return m_val == (Int64)obj;
                // Mixing up this key with EmpClassTouchscrnID in Equals returns false even for
                // equal numbers.
                return obj is EmpClassID && m_val == ((EmpClassID)obj).m_val;
            }

            public bool Equals(Int32 p)
            {
                if ((Object)p == null) return false;
                return m_val == p;
            }

            public override int GetHashCode() { return m_val.GetHashCode(); }
            /// <summary>
            /// A default EmpClassID reports false here.
            /// </summary>
            public bool Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }

            public static implicit operator Int32(DbKey.EmpClassID p) { return p.m_val; }

            public Int32 Value { get { return m_val; } }
            private Int32 m_val;
        }

        /// <summary>
        /// Int32 key with the same layout as EmpClassID but a distinct type, so the two cannot be
        /// assigned to each other.
        /// </summary>
        public struct EmpClassTouchscrnID : IXmlSerializable
        {
            public EmpClassTouchscrnID(EmpClassTouchscrnID p) { m_val = p.m_val; }
            internal EmpClassTouchscrnID(Int32 val) { m_val = val; }

            public EmpClassTouchscrnID Copy() { return new EmpClassTouchscrnID(this); }

            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                // Parses the element's text as Int32; "5" loads as 5.
                Int32 id = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = id;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(EmpClassTouchscrnID a, EmpClassTouchscrnID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(EmpClassTouchscrnID a, EmpClassTouchscrnID b) { return !(a == b); }

            public override bool Equals(Object obj)
            {
                if (obj is int) return m_val == (Int32)obj;
                if (obj is Int64) return m_val == (Int64)obj;
                return obj is EmpClassTouchscrnID && m_val == ((EmpClassTouchscrnID)obj).m_val;
            }

            public bool Equals(Int32 p)
            {
                if ((Object)p == null) return false;
                return m_val == p;
            }

            /// <summary>
            /// Hashes the Int32 itself, so equal keys fall into the same hash bucket.
            /// </summary>
            public override int GetHashCode() { return m_val.GetHashCode(); }
            public bool Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }

            public static implicit operator Int32(DbKey.EmpClassTouchscrnID p) { return p.m_val; }

            public Int32 Value { get { return m_val; } }
            private Int32 m_val;
        }

        /// <summary>
        /// Int32 key; compared, hashed and serialized only through its wrapped number.
        /// </summary>
        public struct EmployeeClassOperatorID : IXmlSerializable
        {
            public EmployeeClassOperatorID(EmployeeClassOperatorID p) { m_val = p.m_val; }
            internal EmployeeClassOperatorID(Int32 val) { m_val = val; }

            public EmployeeClassOperatorID Copy() { return new EmployeeClassOperatorID(this); }

            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                // Any text outside the Int32 range throws OverflowException here.
                Int32 id = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = id;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(EmployeeClassOperatorID a, EmployeeClassOperatorID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(EmployeeClassOperatorID a, EmployeeClassOperatorID b) { return !(a == b); }

            public override bool Equals(Object obj)
            {
                if (obj is int) return m_val == (Int32)obj;
                if (obj is Int64) return m_val == (Int64)obj;
                // The final check requires the exact struct type before it compares the numbers.
                return obj is EmployeeClassOperatorID && m_val == ((EmployeeClassOperatorID)obj).m_val;
            }

            public bool Equals(Int32 p)
            {
                if ((Object)p == null) return false;
                return m_val == p;
            }

            public override int GetHashCode() { return m_val.GetHashCode(); }
            /// <summary>
            /// Zero means unset; every other Int32 is accepted as valid.
            /// </summary>
            public bool Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }

            public static implicit operator Int32(DbKey.EmployeeClassOperatorID p) { return p.m_val; }

            public Int32 Value { get { return m_val; } }
            private Int32 m_val;
        }

        /// <summary>
        /// Int64 employee key; unlike its siblings it also offers the public factory FromValue.
        /// </summary>
        public struct EmployeeID : IXmlSerializable
        {
            public EmployeeID(EmployeeID p) { m_val = p.m_val; }
            /// <summary>
            /// Internal constructor; outside the assembly, FromValue plays the same role.
            /// </summary>
            internal EmployeeID(Int64 val) { m_val = val; }

            public EmployeeID Copy() { return new EmployeeID(this); }

            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                // Text "1001" loads as 1001; the parse accepts any value within the Int64 range.
                Int64 id = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = id;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(EmployeeID a, EmployeeID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(EmployeeID a, EmployeeID b) { return !(a == b); }

            public override bool Equals(Object obj)
            {
                if (obj is int) return m_val == (Int32)obj;
                if (obj is Int64) return m_val == (Int64)obj;
                // A boxed EmployeeInstanceID holding the same number is not equal, so employee and
                // instance keys stay apart.
                return obj is EmployeeID && m_val == ((EmployeeID)obj).m_val;
            }

            public bool Equals(Int64 p)
            {
                if ((Object)p == null) return false;
                return m_val == p;
            }

            public override int GetHashCode() { return m_val.GetHashCode(); }
            /// <summary>
            /// default(EmployeeID) and FromValue(0) both report Valid as false.
            /// </summary>
            public bool Valid { get { return !0L.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }

            public static implicit operator Int64(DbKey.EmployeeID p) { return p.m_val; }

            public Int64 Value { get { return m_val; } }
            private Int64 m_val;
            /// <summary>
            /// Public wrapper around the internal constructor, so any caller can build an
            /// EmployeeID from a raw Int64; FromValue(0) yields an unset key.
            /// </summary>
            public static EmployeeID FromValue(Int64 val) { return new EmployeeID(val); }
        }

        /// <summary>
        /// Int64 key, a separate type from EmployeeID even though both wrap the same kind of
        /// number.
        /// </summary>
        public struct EmployeeInstanceID : IXmlSerializable
        {
            public EmployeeInstanceID(EmployeeInstanceID p) { m_val = p.m_val; }
            internal EmployeeInstanceID(Int64 val) { m_val = val; }

            public EmployeeInstanceID Copy() { return new EmployeeInstanceID(this); }

            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                // Parsing fails with an exception rather than defaulting, so a malformed element
                // stops deserialization at this key.
                Int64 id = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = id;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            public static bool operator ==(EmployeeInstanceID a, EmployeeInstanceID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(EmployeeInstanceID a, EmployeeInstanceID b) { return !(a == b); }

            public override bool Equals(Object obj)
            {
                if (obj is int) return m_val == (Int32)obj;
                if (obj is Int64) return m_val == (Int64)obj;
                // Only another EmployeeInstanceID, a boxed int or a boxed long can compare equal.
                return obj is EmployeeInstanceID && m_val == ((EmployeeInstanceID)obj).m_val;
            }

            public bool Equals(Int64 p)
            {
                if ((Object)p == null) return false;
                return m_val == p;
            }

            public override int GetHashCode() { return m_val.GetHashCode(); }
            /// <summary>
            /// Zero, the default, is the only value reported as unset.
            /// </summary>
            public bool Valid { get { return !0L.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }

            public static implicit operator Int64(DbKey.EmployeeInstanceID p) { return p.m_val; }

            public Int64 Value { get { return m_val; } }
            private Int64 m_val;
        }

        public partial struct ExtensionApplicationContentID : IXmlSerializable
        {
            /// <summary>
            /// Copies the single Int64 field from another instance.
            /// </summary>
            public ExtensionApplicationContentID(ExtensionApplicationContentID p) { m_val = p.m_val; }
            /// <summary>
            /// Internal construction from a raw Int64, matching the other key structs.
            /// </summary>
            internal ExtensionApplicationContentID(Int64 val) { m_val = val; }

            public ExtensionApplicationContentID Copy() { return new ExtensionApplicationContentID(this); }

            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                // Same parse as the other Int64 keys: empty text throws FormatException and
                // oversize text throws OverflowException.
                Int64 id = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = id;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// Compares the wrapped Int64 values, so copies made by Copy are == to their source.
            /// </summary>
            public static bool operator ==(ExtensionApplicationContentID a, ExtensionApplicationContentID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(ExtensionApplicationContentID a, ExtensionApplicationContentID b) { return !(a == b); }

            /// <summary>
            /// The key's single Int64 value, read by every member shown for this struct.
            /// </summary>
            private Int64 m_val;
        }
    }
}
