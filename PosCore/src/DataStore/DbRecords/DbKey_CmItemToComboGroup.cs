/*
 * Wraps numeric database keys in separate struct types, one per kind of record, so an ID of one
 * kind is a different type from an ID of another even when the numbers match. Each struct holds a
 * single long or int, and equality, hashing and ToString all work on that number alone. Every
 * struct converts implicitly to its underlying number. Code outside this assembly cannot build one
 * from a raw number through the internal constructors, and of the structs whose factory members
 * appear here, only ComboGroupID has a public FromValue. The IXmlSerializable members write the
 * number as bare decimal text and parse it back, so an ID appears in XML as plain element content.
 */
using System;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public partial struct DbKey
    {
        public partial struct CmItemBehaviorID : System.Xml.Serialization.IXmlSerializable
        {
            /// <summary>
            /// Defined as the negation of ==, so the two operators always agree; a change to ==
            /// changes this one too.
            /// </summary>
            public static bool operator !=(CmItemBehaviorID a, CmItemBehaviorID b) {return !(a == b); }
            /// <summary>
            /// Tests a boxed int first, then a boxed long, then this struct's own type, so both raw
            /// numbers and IDs of the same kind can match.
            /// </summary>
            public override bool Equals(Object obj)
            {
                // A boxed int such as 42 matches an ID whose stored value is 42, so comparing
                // against a plain int literal works without building an ID first.
                if(obj is int)
                {
                    return (int)obj == m_val;
                }
                // A boxed long is compared directly, so Equals(7L) and Equals(7) both return true
                // for an ID holding 7.
                if (obj is long)
                {
                    return (long)obj == m_val;
                }

                // Null and boxed values of any other type, including another ID struct holding the
                // same number, fail this test and give false.
                if (!(obj is CmItemBehaviorID))
                    return false;

                return (m_val == ((CmItemBehaviorID)obj).m_val);
            }
            /// <summary>
            /// Compares the stored number with a plain long; for a default-constructed ID,
            /// Equals(0L) returns true.
            /// </summary>
            public bool Equals(long p)
            {
                if (((object)p) == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            /// <summary>
            /// The hash comes from the stored number alone, so two IDs that are equal under == land
            /// in the same dictionary bucket.
            /// </summary>
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Zero is the value of a default or never-assigned struct, so
            /// default(CmItemBehaviorID) reports false; every nonzero value, negative ones such as
            /// -1 included, reports true.
            /// </summary>
            public bool Valid { get { return !0L.Equals(m_val);} }          
            /// <summary>
            /// Produces the same decimal text that the WriteXml methods in this file write, so
            /// logging and XML show identical numbers.
            /// </summary>
            public override string ToString()              {  return m_val.ToString(); }
            /// <summary>
            /// Lets the ID be passed wherever a long is expected; there is no conversion back from
            /// long, so a raw number becomes an ID only through a constructor.
            /// </summary>
            public static implicit operator long(CmItemBehaviorID p) { return p.m_val; }
            /// <summary>
            /// Gives the same number as the implicit conversion, for call sites that want the
            /// conversion spelled out.
            /// </summary>
            public long Value {get { return m_val; }}
        };
        /// <summary>
        /// Wraps a long key; the members below follow the same pattern as every long-backed struct
        /// in this file.
        /// </summary>
        public struct CmItemID : System.Xml.Serialization.IXmlSerializable
        {
            /// <summary>
            /// Copies the stored number; since assigning a struct already copies its field, the
            /// result is an independent ID with the same value.
            /// </summary>
            public CmItemID(CmItemID p) { m_val = p.m_val; }
            /// <summary>
            /// Internal, so only code in this assembly can turn an arbitrary long into a CmItemID.
            /// </summary>
            internal CmItemID(long val) { m_val = val; }
            /// <summary>
            /// Returns a new ID equal to this one under == and Equals.
            /// </summary>
            public CmItemID Copy() { return new CmItemID(this); }
            /// <summary>
            /// Returns null, so the serializer derives no schema from this type.
            /// </summary>
            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            /// <summary>
            /// Reads the element's content as text, then parses it as a 64-bit integer; the element
            /// content "1234" gives an ID holding 1234.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // ReadElementContentAs leaves the reader past the element's end tag, so the caller
                // continues at the next node; text that is not a number, such as "abc", makes
                // Convert.ToInt64 throw FormatException, and a number outside the long range
                // throws OverflowException, leaving m_val unchanged in both cases.
                long val = System.Convert.ToInt64((string)reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }
            /// <summary>
            /// Writes only the number as text; the surrounding element is written by whoever calls
            /// WriteXml, so an ID holding 1234 becomes the content 1234 and reads back to 1234.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer) { writer.WriteString(m_val.ToString()); }
            /// <summary>
            /// The only state of the struct; it is zero until a constructor or ReadXml sets it.
            /// </summary>
            private long m_val;
            /// <summary>
            /// Two IDs are equal exactly when their stored numbers are equal.
            /// </summary>
            public static bool operator ==(CmItemID a, CmItemID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(CmItemID a, CmItemID b) { return !(a == b); }
            /// <summary>
            /// Same order of checks as the other Equals overrides: boxed int, boxed long, then this
            /// struct's type; anything else gives false.
            /// </summary>
            public override bool Equals(Object obj)
            {
                if (obj is int)
                {
                    return (int)obj == m_val;
                }
                if (obj is long)
                {
                    return (long)obj == m_val;
                }

                if (!(obj is CmItemID))
                    return false;

                return (m_val == ((CmItemID)obj).m_val);
            }
            /// <summary>
            /// Lets a stored key be compared with a raw long from a query result without wrapping
            /// it first.
            /// </summary>
            public bool Equals(long p)
            {
                if (((object)p) == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            /// <summary>
            /// Equal IDs give equal hashes, which keeps the struct usable as a dictionary key or in
            /// a HashSet.
            /// </summary>
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// An ID read from XML content "0" reports false here, the same as an unassigned one.
            /// </summary>
            public bool Valid { get { return !0L.Equals(m_val);} }          
            public override string ToString()              {  return m_val.ToString(); }
            /// <summary>
            /// Because of this conversion the ID can be handed straight to APIs that take a long.
            /// </summary>
            public static implicit operator long(CmItemID p) { return p.m_val; }
            public long Value {get { return m_val; }}
        };
        /// <summary>
        /// Long-backed key with the same members and rules as the other long-backed structs.
        /// </summary>
        public struct CmItemItemsID : System.Xml.Serialization.IXmlSerializable
        {
            public CmItemItemsID(CmItemItemsID p) { m_val = p.m_val; }
            /// <summary>
            /// Only this assembly can create the ID from a raw long.
            /// </summary>
            internal CmItemItemsID(long val) { m_val = val; }
            public CmItemItemsID Copy() { return new CmItemItemsID(this); }
            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Element content "-5" parses to -5, which still counts as Valid because only zero
                // does not.
                long val = System.Convert.ToInt64((string)reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }
            /// <summary>
            /// Output is the same decimal text ToString returns.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer) { writer.WriteString(m_val.ToString()); }
            private long m_val;
            public static bool operator ==(CmItemItemsID a, CmItemItemsID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(CmItemItemsID a, CmItemItemsID b) { return !(a == b); }
            /// <summary>
            /// A boxed CmItemID holding the same number is not a CmItemItemsID, so this returns
            /// false for it.
            /// </summary>
            public override bool Equals(Object obj)
            {
                if (obj is int)
                {
                    return (int)obj == m_val;
                }
                if (obj is long)
                {
                    return (long)obj == m_val;
                }

                if (!(obj is CmItemItemsID))
                    return false;

                return (m_val == ((CmItemItemsID)obj).m_val);
            }
            public bool Equals(long p)
            {
                if (((object)p) == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Valid is false only for zero.
            /// </summary>
            public bool Valid { get { return !0L.Equals(m_val);} }          
            public override string ToString()              {  return m_val.ToString(); }
            public static implicit operator long(CmItemItemsID p) { return p.m_val; }
            public long Value {get { return m_val; }}
        };
        /// <summary>
        /// Long-backed key following the same pattern.
        /// </summary>
        public struct CmItemUnitID : System.Xml.Serialization.IXmlSerializable
        {
            public CmItemUnitID(CmItemUnitID p) { m_val = p.m_val; }
            internal CmItemUnitID(long val) { m_val = val; }
            public CmItemUnitID Copy() { return new CmItemUnitID(this); }
            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Parsing is the same as the other long-backed structs: decimal text to 64-bit
                // integer, throwing on text that is not a number.
                long val = System.Convert.ToInt64((string)reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }
            public void WriteXml(System.Xml.XmlWriter writer) { writer.WriteString(m_val.ToString()); }
            private long m_val;
            public static bool operator ==(CmItemUnitID a, CmItemUnitID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(CmItemUnitID a, CmItemUnitID b) { return !(a == b); }
            /// <summary>
            /// Null passed as obj fails every type test and returns false.
            /// </summary>
            public override bool Equals(Object obj)
            {
                if (obj is int)
                {
                    return (int)obj == m_val;
                }
                if (obj is long)
                {
                    return (long)obj == m_val;
                }

                if (!(obj is CmItemUnitID))
                    return false;

                return (m_val == ((CmItemUnitID)obj).m_val);
            }
            public bool Equals(long p)
            {
                if (((object)p) == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// default(CmItemUnitID) reports false here.
            /// </summary>
            public bool Valid { get { return !0L.Equals(m_val);} }          
            public override string ToString()              {  return m_val.ToString(); }
            public static implicit operator long(CmItemUnitID p) { return p.m_val; }
            public long Value {get { return m_val; }}
        };
        /// <summary>
        /// Long-backed key following the same pattern.
        /// </summary>
        public struct CMParameterID : System.Xml.Serialization.IXmlSerializable
        {
            public CMParameterID(CMParameterID p) { m_val = p.m_val; }
            internal CMParameterID(long val) { m_val = val; }
            public CMParameterID Copy() { return new CMParameterID(this); }
            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // The element content "9000000000" fits in a long and is accepted here, while the
                // int-backed structs further down would throw OverflowException for it.
                long val = System.Convert.ToInt64((string)reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }
            public void WriteXml(System.Xml.XmlWriter writer) { writer.WriteString(m_val.ToString()); }
            private long m_val;
            /// <summary>
            /// Operator equality compares only the stored long.
            /// </summary>
            public static bool operator ==(CMParameterID a, CMParameterID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(CMParameterID a, CMParameterID b) { return !(a == b); }
            public override bool Equals(Object obj)
            {
                if (obj is int)
                {
                    return (int)obj == m_val;
                }
                if (obj is long)
                {
                    return (long)obj == m_val;
                }

                if (!(obj is CMParameterID))
                    return false;

                return (m_val == ((CMParameterID)obj).m_val);
            }
            public bool Equals(long p)
            {
                if (((object)p) == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Any nonzero stored value counts as valid.
            /// </summary>
            public bool Valid { get { return !0L.Equals(m_val);} }          
            public override string ToString()              {  return m_val.ToString(); }
            public static implicit operator long(CMParameterID p) { return p.m_val; }
            public long Value {get { return m_val; }}
        };
        /// <summary>
        /// Long-backed key following the same pattern.
        /// </summary>
        public struct CmParLeveItemID : System.Xml.Serialization.IXmlSerializable
        {
            public CmParLeveItemID(CmParLeveItemID p) { m_val = p.m_val; }
            internal CmParLeveItemID(long val) { m_val = val; }
            public CmParLeveItemID Copy() { return new CmParLeveItemID(this); }
            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Reads and parses the element content as a 64-bit integer.
                long val = System.Convert.ToInt64((string)reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }
            public void WriteXml(System.Xml.XmlWriter writer) { writer.WriteString(m_val.ToString()); }
            private long m_val;
            public static bool operator ==(CmParLeveItemID a, CmParLeveItemID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(CmParLeveItemID a, CmParLeveItemID b) { return !(a == b); }
            public override bool Equals(Object obj)
            {
                if (obj is int)
                {
                    return (int)obj == m_val;
                }
                if (obj is long)
                {
                    return (long)obj == m_val;
                }

                if (!(obj is CmParLeveItemID))
                    return false;

                return (m_val == ((CmParLeveItemID)obj).m_val);
            }
            public bool Equals(long p)
            {
                if (((object)p) == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Zero is the only value reported as not valid.
            /// </summary>
            public bool Valid { get { return !0L.Equals(m_val);} }          
            public override string ToString()              {  return m_val.ToString(); }
            public static implicit operator long(CmParLeveItemID p) { return p.m_val; }
            public long Value {get { return m_val; }}
        };
        /// <summary>
        /// Long-backed key following the same pattern.
        /// </summary>
        public struct CmParLevelID : System.Xml.Serialization.IXmlSerializable
        {
            public CmParLevelID(CmParLevelID p) { m_val = p.m_val; }
            internal CmParLevelID(long val) { m_val = val; }
            public CmParLevelID Copy() { return new CmParLevelID(this); }
            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Reads and parses the element content as a 64-bit integer.
                long val = System.Convert.ToInt64((string)reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }
            public void WriteXml(System.Xml.XmlWriter writer) { writer.WriteString(m_val.ToString()); }
            private long m_val;
            public static bool operator ==(CmParLevelID a, CmParLevelID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(CmParLevelID a, CmParLevelID b) { return !(a == b); }
            public override bool Equals(Object obj)
            {
                if (obj is int)
                {
                    return (int)obj == m_val;
                }
                if (obj is long)
                {
                    return (long)obj == m_val;
                }

                if (!(obj is CmParLevelID))
                    return false;

                return (m_val == ((CmParLevelID)obj).m_val);
            }
            public bool Equals(long p)
            {
                if (((object)p) == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Zero is the only value reported as not valid.
            /// </summary>
            public bool Valid { get { return !0L.Equals(m_val);} }          
            public override string ToString()              {  return m_val.ToString(); }
            public static implicit operator long(CmParLevelID p) { return p.m_val; }
            public long Value {get { return m_val; }}
        };
        /// <summary>
        /// Long-backed key following the same pattern.
        /// </summary>
        public struct CmReceptacleID : System.Xml.Serialization.IXmlSerializable
        {
            public CmReceptacleID(CmReceptacleID p) { m_val = p.m_val; }
            internal CmReceptacleID(long val) { m_val = val; }
            public CmReceptacleID Copy() { return new CmReceptacleID(this); }
            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Reads and parses the element content as a 64-bit integer.
                long val = System.Convert.ToInt64((string)reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }
            public void WriteXml(System.Xml.XmlWriter writer) { writer.WriteString(m_val.ToString()); }
            private long m_val;
            public static bool operator ==(CmReceptacleID a, CmReceptacleID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(CmReceptacleID a, CmReceptacleID b) { return !(a == b); }
            public override bool Equals(Object obj)
            {
                if (obj is int)
                {
                    return (int)obj == m_val;
                }
                if (obj is long)
                {
                    return (long)obj == m_val;
                }

                if (!(obj is CmReceptacleID))
                    return false;

                return (m_val == ((CmReceptacleID)obj).m_val);
            }
            public bool Equals(long p)
            {
                if (((object)p) == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Zero is the only value reported as not valid.
            /// </summary>
            public bool Valid { get { return !0L.Equals(m_val);} }          
            public override string ToString()              {  return m_val.ToString(); }
            public static implicit operator long(CmReceptacleID p) { return p.m_val; }
            public long Value {get { return m_val; }}
        };
        /// <summary>
        /// Long-backed key following the same pattern.
        /// </summary>
        public struct CmReceptacleTemplateID : System.Xml.Serialization.IXmlSerializable
        {
            public CmReceptacleTemplateID(CmReceptacleTemplateID p) { m_val = p.m_val; }
            internal CmReceptacleTemplateID(long val) { m_val = val; }
            public CmReceptacleTemplateID Copy() { return new CmReceptacleTemplateID(this); }
            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Reads and parses the element content as a 64-bit integer.
                long val = System.Convert.ToInt64((string)reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }
            public void WriteXml(System.Xml.XmlWriter writer) { writer.WriteString(m_val.ToString()); }
            private long m_val;
            public static bool operator ==(CmReceptacleTemplateID a, CmReceptacleTemplateID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(CmReceptacleTemplateID a, CmReceptacleTemplateID b) { return !(a == b); }
            public override bool Equals(Object obj)
            {
                if (obj is int)
                {
                    return (int)obj == m_val;
                }
                if (obj is long)
                {
                    return (long)obj == m_val;
                }

                if (!(obj is CmReceptacleTemplateID))
                    return false;

                return (m_val == ((CmReceptacleTemplateID)obj).m_val);
            }
            public bool Equals(long p)
            {
                if (((object)p) == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Zero is the only value reported as not valid.
            /// </summary>
            public bool Valid { get { return !0L.Equals(m_val);} }          
            public override string ToString()              {  return m_val.ToString(); }
            public static implicit operator long(CmReceptacleTemplateID p) { return p.m_val; }
            public long Value {get { return m_val; }}
        };
        /// <summary>
        /// Long-backed key following the same pattern.
        /// </summary>
        public struct CmTemplateClassExclusionID : System.Xml.Serialization.IXmlSerializable
        {
            public CmTemplateClassExclusionID(CmTemplateClassExclusionID p) { m_val = p.m_val; }
            internal CmTemplateClassExclusionID(long val) { m_val = val; }
            public CmTemplateClassExclusionID Copy() { return new CmTemplateClassExclusionID(this); }
            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Reads and parses the element content as a 64-bit integer.
                long val = System.Convert.ToInt64((string)reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }
            public void WriteXml(System.Xml.XmlWriter writer) { writer.WriteString(m_val.ToString()); }
            private long m_val;
            public static bool operator ==(CmTemplateClassExclusionID a, CmTemplateClassExclusionID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(CmTemplateClassExclusionID a, CmTemplateClassExclusionID b) { return !(a == b); }
            public override bool Equals(Object obj)
            {
                if (obj is int)
                {
                    return (int)obj == m_val;
                }
                if (obj is long)
                {
                    return (long)obj == m_val;
                }

                if (!(obj is CmTemplateClassExclusionID))
                    return false;

                return (m_val == ((CmTemplateClassExclusionID)obj).m_val);
            }
            public bool Equals(long p)
            {
                if (((object)p) == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Zero is the only value reported as not valid.
            /// </summary>
            public bool Valid { get { return !0L.Equals(m_val);} }          
            public override string ToString()              {  return m_val.ToString(); }
            public static implicit operator long(CmTemplateClassExclusionID p) { return p.m_val; }
            public long Value {get { return m_val; }}
        };
        /// <summary>
        /// Long-backed key following the same pattern.
        /// </summary>
        public struct CmTemplateClassID : System.Xml.Serialization.IXmlSerializable
        {
            public CmTemplateClassID(CmTemplateClassID p) { m_val = p.m_val; }
            internal CmTemplateClassID(long val) { m_val = val; }
            public CmTemplateClassID Copy() { return new CmTemplateClassID(this); }
            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Reads and parses the element content as a 64-bit integer.
                long val = System.Convert.ToInt64((string)reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }
            public void WriteXml(System.Xml.XmlWriter writer) { writer.WriteString(m_val.ToString()); }
            private long m_val;
            public static bool operator ==(CmTemplateClassID a, CmTemplateClassID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(CmTemplateClassID a, CmTemplateClassID b) { return !(a == b); }
            public override bool Equals(Object obj)
            {
                if (obj is int)
                {
                    return (int)obj == m_val;
                }
                if (obj is long)
                {
                    return (long)obj == m_val;
                }

                if (!(obj is CmTemplateClassID))
                    return false;

                return (m_val == ((CmTemplateClassID)obj).m_val);
            }
            public bool Equals(long p)
            {
                if (((object)p) == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Zero is the only value reported as not valid.
            /// </summary>
            public bool Valid { get { return !0L.Equals(m_val);} }          
            public override string ToString()              {  return m_val.ToString(); }
            public static implicit operator long(CmTemplateClassID p) { return p.m_val; }
            public long Value {get { return m_val; }}
        };
        /// <summary>
        /// Long-backed key following the same pattern.
        /// </summary>
        public struct CmTemplatePARLevelID : System.Xml.Serialization.IXmlSerializable
        {
            public CmTemplatePARLevelID(CmTemplatePARLevelID p) { m_val = p.m_val; }
            internal CmTemplatePARLevelID(long val) { m_val = val; }
            public CmTemplatePARLevelID Copy() { return new CmTemplatePARLevelID(this); }
            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Reads and parses the element content as a 64-bit integer.
                long val = System.Convert.ToInt64((string)reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }
            public void WriteXml(System.Xml.XmlWriter writer) { writer.WriteString(m_val.ToString()); }
            private long m_val;
            public static bool operator ==(CmTemplatePARLevelID a, CmTemplatePARLevelID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(CmTemplatePARLevelID a, CmTemplatePARLevelID b) { return !(a == b); }
            public override bool Equals(Object obj)
            {
                if (obj is int)
                {
                    return (int)obj == m_val;
                }
                if (obj is long)
                {
                    return (long)obj == m_val;
                }

                if (!(obj is CmTemplatePARLevelID))
                    return false;

                return (m_val == ((CmTemplatePARLevelID)obj).m_val);
            }
            public bool Equals(long p)
            {
                if (((object)p) == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Zero is the only value reported as not valid.
            /// </summary>
            public bool Valid { get { return !0L.Equals(m_val);} }          
            public override string ToString()              {  return m_val.ToString(); }
            public static implicit operator long(CmTemplatePARLevelID p) { return p.m_val; }
            public long Value {get { return m_val; }}
        };
        /// <summary>
        /// Long-backed key; it is the last of the long-backed structs before the int-backed
        /// combo-group keys.
        /// </summary>
        public struct CmVendorID : System.Xml.Serialization.IXmlSerializable
        {
            public CmVendorID(CmVendorID p) { m_val = p.m_val; }
            internal CmVendorID(long val) { m_val = val; }
            public CmVendorID Copy() { return new CmVendorID(this); }
            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Reads and parses the element content as a 64-bit integer.
                long val = System.Convert.ToInt64((string)reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }
            public void WriteXml(System.Xml.XmlWriter writer) { writer.WriteString(m_val.ToString()); }
            private long m_val;
            public static bool operator ==(CmVendorID a, CmVendorID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(CmVendorID a, CmVendorID b) { return !(a == b); }
            public override bool Equals(Object obj)
            {
                if (obj is int)
                {
                    return (int)obj == m_val;
                }
                if (obj is long)
                {
                    return (long)obj == m_val;
                }

                if (!(obj is CmVendorID))
                    return false;

                return (m_val == ((CmVendorID)obj).m_val);
            }
            public bool Equals(long p)
            {
                if (((object)p) == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Zero is the only value reported as not valid.
            /// </summary>
            public bool Valid { get { return !0L.Equals(m_val);} }          
            public override string ToString()              {  return m_val.ToString(); }
            public static implicit operator long(CmVendorID p) { return p.m_val; }
            public long Value {get { return m_val; }}
        };
        /// <summary>
        /// Wraps a 32-bit int instead of a long; apart from the narrower field and the int-typed
        /// members, it behaves like the structs above.
        /// </summary>
        public struct ComboGroupDetailID : System.Xml.Serialization.IXmlSerializable
        {
            public ComboGroupDetailID(ComboGroupDetailID p) { m_val = p.m_val; }
            /// <summary>
            /// Internal, and it takes an int, so a long must be narrowed by the caller before it
            /// can become this ID.
            /// </summary>
            internal ComboGroupDetailID(int val) { m_val = val; }
            public ComboGroupDetailID Copy() { return new ComboGroupDetailID(this); }
            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Parses as a 32-bit integer: "2147483647" is accepted, while "2147483648" makes
                // Convert.ToInt32 throw OverflowException.
                int val = System.Convert.ToInt32((string)reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }
            public void WriteXml(System.Xml.XmlWriter writer) { writer.WriteString(m_val.ToString()); }
            /// <summary>
            /// Zero until a constructor or ReadXml sets it.
            /// </summary>
            private int m_val;
            public static bool operator ==(ComboGroupDetailID a, ComboGroupDetailID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(ComboGroupDetailID a, ComboGroupDetailID b) { return !(a == b); }
            public override bool Equals(Object obj)
            {
                if (obj is int)
                {
                    return (int)obj == m_val;
                }
                // The int field is widened to long for this comparison, so a boxed 5L matches a
                // stored 5, and a boxed long outside the int range never matches.
                if (obj is long)
                {
                    return (long)obj == m_val;
                }

                if (!(obj is ComboGroupDetailID))
                    return false;

                return (m_val == ((ComboGroupDetailID)obj).m_val);
            }
            /// <summary>
            /// Compares with a plain int; a long argument picks Equals(object) instead, where it is
            /// boxed and goes through the long branch.
            /// </summary>
            public bool Equals(int p)
            {
                if (((object)p) == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Compares against int zero, so only a stored 0 reports false.
            /// </summary>
            public bool Valid { get { return !0.Equals(m_val);} }          
            public override string ToString()              {  return m_val.ToString(); }
            /// <summary>
            /// Converts to int; since int widens implicitly to long, the ID can still be passed
            /// where a long is expected.
            /// </summary>
            public static implicit operator int(ComboGroupDetailID p) { return p.m_val; }
            public int Value {get { return m_val; }}
        };
        /// <summary>
        /// Int-backed key with the same members and rules as ComboGroupDetailID.
        /// </summary>
        public struct ComboGroupDetailPriceID : System.Xml.Serialization.IXmlSerializable
        {
            public ComboGroupDetailPriceID(ComboGroupDetailPriceID p) { m_val = p.m_val; }
            internal ComboGroupDetailPriceID(int val) { m_val = val; }
            public ComboGroupDetailPriceID Copy() { return new ComboGroupDetailPriceID(this); }
            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Parses the element content as a 32-bit integer, throwing OverflowException
                // beyond the int range.
                int val = System.Convert.ToInt32((string)reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }
            public void WriteXml(System.Xml.XmlWriter writer) { writer.WriteString(m_val.ToString()); }
            private int m_val;
            public static bool operator ==(ComboGroupDetailPriceID a, ComboGroupDetailPriceID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(ComboGroupDetailPriceID a, ComboGroupDetailPriceID b) { return !(a == b); }
            public override bool Equals(Object obj)
            {
                if (obj is int)
                {
                    return (int)obj == m_val;
                }
                // The long branch widens the int field, so Equals((long)3) is true for an ID
                // holding 3.
                if (obj is long)
                {
                    return (long)obj == m_val;
                }

                if (!(obj is ComboGroupDetailPriceID))
                    return false;

                return (m_val == ((ComboGroupDetailPriceID)obj).m_val);
            }
            public bool Equals(int p)
            {
                if (((object)p) == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Zero is the only value reported as not valid.
            /// </summary>
            public bool Valid { get { return !0.Equals(m_val);} }          
            public override string ToString()              {  return m_val.ToString(); }
            public static implicit operator int(ComboGroupDetailPriceID p) { return p.m_val; }
            public int Value {get { return m_val; }}
        };
        /// <summary>
        /// Int-backed key that, unlike the others here, also has a public factory for building one
        /// from a raw number.
        /// </summary>
        public struct ComboGroupID : System.Xml.Serialization.IXmlSerializable
        {
            public ComboGroupID(ComboGroupID p) { m_val = p.m_val; }
            internal ComboGroupID(int val) { m_val = val; }
            public ComboGroupID Copy() { return new ComboGroupID(this); }
            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Parses the element content as a 32-bit integer.
                int val = System.Convert.ToInt32((string)reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }
            public void WriteXml(System.Xml.XmlWriter writer) { writer.WriteString(m_val.ToString()); }
            private int m_val;
            public static bool operator ==(ComboGroupID a, ComboGroupID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(ComboGroupID a, ComboGroupID b) { return !(a == b); }
            public override bool Equals(Object obj)
            {
                if (obj is int)
                {
                    return (int)obj == m_val;
                }
                if (obj is long)
                {
                    return (long)obj == m_val;
                }

                if (!(obj is ComboGroupID))
                    return false;

                return (m_val == ((ComboGroupID)obj).m_val);
            }
            public bool Equals(int p)
            {
                if (((object)p) == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// ComboGroupID.FromValue(0) builds an ID that reports false here.
            /// </summary>
            public bool Valid { get { return !0.Equals(m_val);} }          
            public override string ToString()              {  return m_val.ToString(); }
            /// <summary>
            /// Converts to the stored int.
            /// </summary>
            public static implicit operator int(ComboGroupID p) { return p.m_val; }
            public int Value {get { return m_val; }}
            /// <summary>
            /// Public entry point to the internal constructor with no range or zero check, so any
            /// int, negative or zero, is wrapped as given.
            /// </summary>
            public static ComboGroupID FromValue(int val)  { return new ComboGroupID(val); }
        };
        /// <summary>
        /// Int-backed key with the same members and rules as the other int-backed structs.
        /// </summary>
        public struct ComboGroupPriceID : System.Xml.Serialization.IXmlSerializable
        {
            public ComboGroupPriceID(ComboGroupPriceID p) { m_val = p.m_val; }
            internal ComboGroupPriceID(int val) { m_val = val; }
            public ComboGroupPriceID Copy() { return new ComboGroupPriceID(this); }
            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Parses the element content as a 32-bit integer.
                int val = System.Convert.ToInt32((string)reader.ReadElementContentAs(typeof(string), null));
                m_val = val;
            }
            public void WriteXml(System.Xml.XmlWriter writer) { writer.WriteString(m_val.ToString()); }
            private int m_val;
            public static bool operator ==(ComboGroupPriceID a, ComboGroupPriceID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(ComboGroupPriceID a, ComboGroupPriceID b) { return !(a == b); }
            public override bool Equals(Object obj)
            {
                if (obj is int)
                {
                    return (int)obj == m_val;
                }
                if (obj is long)
                {
                    return (long)obj == m_val;
                }

                if (!(obj is ComboGroupPriceID))
                    return false;

                return (m_val == ((ComboGroupPriceID)obj).m_val);
            }
            public bool Equals(int p)
            {
                if (((object)p) == null)
                {
                    return false;
                }
                return (m_val == p);
            }
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Zero is the only value reported as not valid.
            /// </summary>
            public bool Valid { get { return !0.Equals(m_val);} }          
            public override string ToString()              {  return m_val.ToString(); }
            public static implicit operator int(ComboGroupPriceID p) { return p.m_val; }
            public int Value {get { return m_val; }}
        };

        public partial struct ComboGroupSubstitutionId : System.Xml.Serialization.IXmlSerializable
        {
            /// <summary>
            /// Stored as a long, unlike the int-backed combo-group keys just above it.
            /// </summary>
            private long m_val;

            /// <summary>
            /// Copies the stored number into a new ID.
            /// </summary>
            public ComboGroupSubstitutionId(ComboGroupSubstitutionId p) { m_val = p.m_val; }

            /// <summary>
            /// Internal, so only this assembly can wrap a raw long as this ID.
            /// </summary>
            internal ComboGroupSubstitutionId(long val) { m_val = val; }

            /// <summary>
            /// Returns an ID holding the same number, built through the copy constructor.
            /// </summary>
            public ComboGroupSubstitutionId Copy() { return new ComboGroupSubstitutionId(this); }

            /// <summary>
            /// Returns null, so the serializer derives no schema from this type.
            /// </summary>
            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
        };
    }
}
