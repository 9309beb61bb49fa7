/*
 * Defines strongly typed database keys as structs nested in DbKey. Each key wraps a single Int32
 * or Int64 in m_val and compares only by that number. A key counts as Valid only when its number
 * is non-zero, and it reads and writes itself as bare decimal XML text through IXmlSerializable.
 * Code inside this assembly turns a raw number into a key through the internal constructor. Other
 * code gets a key by copying one, by ReadXml on a default instance, or, for OccupancyLimitID and
 * OperatorID, through FromValue. It reads the number back through Value, ToString or the implicit
 * numeric conversion. The key types share no state, and none needs a call order beyond handing
 * ReadXml a reader that is positioned on the key's element.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public partial struct DbKey 
    {
        public partial struct MenuItemMasterID : IXmlSerializable
        {
            /// <summary>
            /// Builds a key holding the same number as the given one. Because the numeric
            /// constructor below is internal, this copy constructor, Copy and ReadXml are how code
            /// outside this assembly ends up holding a MenuItemMasterID with a given number.
            /// </summary>
            public MenuItemMasterID(DbKey.MenuItemMasterID p) { m_val = p.m_val; }
            /// <summary>
            /// Internal, so only code in this assembly can wrap a raw Int32 directly. Passing 0
            /// gives a key whose Valid is false, the same as default(MenuItemMasterID).
            /// </summary>
            internal MenuItemMasterID(Int32 val) { m_val = val; }

            /// <summary>
            /// Returns a new key with the same number, so key.Copy() == key is true. Because this
            /// is a struct, plain assignment also yields an independent copy.
            /// </summary>
            public MenuItemMasterID Copy() { return new MenuItemMasterID(this); }


            //IXmlSerializable
            public XmlSchema GetSchema() { return null; }
            /// <summary>
            /// Expects the reader on the key's start element, as XmlSerializer leaves it.
            /// ReadElementContentAs reads the text and moves past the end tag, so the caller
            /// continues at the following node.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                // Parsing and assignment are separate steps. "42" gives 42, while empty or
                // non-numeric text throws FormatException and "3000000000" throws
                // OverflowException. On a throw the next line is never reached, so m_val keeps its
                // previous number.
                Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            /// <summary>
            /// Writes only the decimal text, for example 42 for a key holding 42. The serializer
            /// writes the surrounding element, which is the element ReadXml later consumes.
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            //Operators
            public static bool operator ==(DbKey.MenuItemMasterID a, DbKey.MenuItemMasterID b) { return a.m_val.Equals(b.m_val); }
            /// <summary>
            /// Defined through == so the two operators always agree. The == operator compares the
            /// two m_val numbers of two MenuItemMasterID operands. An expression such as key == 5
            /// still compiles through the implicit Int32 conversion below, as a plain integer
            /// comparison.
            /// </summary>
            public static bool operator !=(DbKey.MenuItemMasterID a, DbKey.MenuItemMasterID b) { return !(a == b); }

            /// <summary>
            /// Compares numbers with a boxed Int32, a boxed Int64 or another MenuItemMasterID. For
            /// Int64, m_val is widened first, so a key of 7 equals (object)7L. Null, a boxed Int16,
            /// or a different key type holding the same number all return false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is Int32) { return m_val == (Int32)obj; }
                if (obj is Int64) { return m_val == (Int64)obj; }
                if (obj is MenuItemMasterID) { return m_val == ((MenuItemMasterID)obj).m_val; }
                return false;
            }
            /// <summary>
            /// Compares with a raw number without boxing it; a key holding 12 gives Equals(12)
            /// true.
            /// </summary>
            public bool Equals(Int32 p)
            {
                if (p == null) { return false; }
                return m_val == (Int32)p;
            }
            /// <summary>
            /// Hashes only m_val, which matches Equals between two keys of this type. For an Int32,
            /// the hash is the number itself, so a key of 12 hashes to 12.
            /// </summary>
            public override int GetHashCode() { return m_val.GetHashCode(); }
            /// <summary>
            /// A key is Valid only when its number is non-zero. default(MenuItemMasterID) and a key
            /// read from the text "0" are both invalid; negative numbers count as Valid.
            /// </summary>
            public Boolean Valid { get { return !0.Equals(m_val); } }
            /// <summary>
            /// Returns the same decimal text that WriteXml emits, so a key of 42 prints as 42.
            /// </summary>
            public override string ToString() { return m_val.ToString(); }
            /// <summary>
            /// Lets a key be passed wherever an Int32 is expected without a cast. There is no
            /// conversion the other way, so a number becomes a key only through a constructor or
            /// ReadXml.
            /// </summary>
            public static implicit operator Int32(MenuItemMasterID p) { return p.m_val; }

            /// <summary>
            /// Returns the stored number, the same result as the implicit Int32 conversion.
            /// </summary>
            public Int32 Value
            {
                get
                {
                    return m_val;
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as MenuItemMasterID but is backed by Int64. ReadXml therefore
        /// accepts numbers beyond the Int32 range, and both Value and the implicit conversion give
        /// Int64.
        /// </summary>
        public struct MenuItemMenuLevelEntryID : IXmlSerializable
        {
            /// <summary>
            /// The whole state of the key. It is set by a constructor and changes afterwards only
            /// through ReadXml.
            /// </summary>
            private Int64 m_val;

            public MenuItemMenuLevelEntryID(DbKey.MenuItemMenuLevelEntryID p) { m_val = p.m_val; }
            internal MenuItemMenuLevelEntryID(Int64 val) { m_val = val; }

            public MenuItemMenuLevelEntryID Copy() { return new MenuItemMenuLevelEntryID(this); }


            //IXmlSerializable
            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                // Convert.ToInt64 accepts "3000000000" here, a number that would overflow an
                // Int32-backed key. Empty or non-numeric text still throws FormatException before
                // m_val is touched.
                Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            //Operators
            public static bool operator ==(DbKey.MenuItemMenuLevelEntryID a, DbKey.MenuItemMenuLevelEntryID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(DbKey.MenuItemMenuLevelEntryID a, DbKey.MenuItemMenuLevelEntryID b) { return !(a == b); }

            public override bool Equals(object obj)
            {
                // A boxed Int32 is widened to Int64 before the comparison, so a key of 5 equals
                // both (object)5 and (object)5L.
                if (obj is Int32) { return m_val == (Int32)obj; }
                if (obj is Int64) { return m_val == (Int64)obj; }
                if (obj is MenuItemMenuLevelEntryID) { return m_val == ((MenuItemMenuLevelEntryID)obj).m_val; }
                return false;
            }
            public bool Equals(Int64 p)
            {
                if (p == null) { return false; }
                return m_val == (Int64)p;
            }
            public override int GetHashCode() { return m_val.GetHashCode(); }
            /// <summary>
            /// Compares with 0L rather than 0. Int32's 0.Equals given an Int64 boxes it and returns
            /// false for any value, which would make every key Valid. With 0L, only a key of zero
            /// is invalid.
            /// </summary>
            public Boolean Valid { get { return !0L.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }
            public static implicit operator Int64(MenuItemMenuLevelEntryID p) { return p.m_val; }

            public Int64 Value
            {
                get
                {
                    return m_val;
                }
            }
        }

        /// <summary>
        /// An Int64-backed key with the same members and rules as MenuItemMenuLevelEntryID.
        /// Equality never crosses key types, so a MenuItemPriceID of 3 does not equal a
        /// MenuItemProdItemID of 3 through Equals(object).
        /// </summary>
        public struct MenuItemPriceID : IXmlSerializable
        {
            private Int64 m_val;

            public MenuItemPriceID(DbKey.MenuItemPriceID p) { m_val = p.m_val; }
            internal MenuItemPriceID(Int64 val) { m_val = val; }

            public MenuItemPriceID Copy() { return new MenuItemPriceID(this); }


            //IXmlSerializable
            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                // If the text cannot be parsed, the exception leaves the key holding whatever
                // number it had before the call.
                Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            //Operators
            public static bool operator ==(DbKey.MenuItemPriceID a, DbKey.MenuItemPriceID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(DbKey.MenuItemPriceID a, DbKey.MenuItemPriceID b) { return !(a == b); }

            public override bool Equals(object obj)
            {
                if (obj is Int32) { return m_val == (Int32)obj; }
                if (obj is Int64) { return m_val == (Int64)obj; }
                // Only this key type is matched here; other DbKey structs fall through to false
                // even when their numbers agree.
                if (obj is MenuItemPriceID) { return m_val == ((MenuItemPriceID)obj).m_val; }
                return false;
            }
            public bool Equals(Int64 p)
            {
                if (p == null) { return false; }
                return m_val == (Int64)p;
            }
            /// <summary>
            /// Int64.GetHashCode XORs the upper and lower 32 bits. Key 0 and key 4294967297 (high
            /// half 1, low half 1) therefore both hash to 0. Equals, not the hash, decides whether
            /// two keys match.
            /// </summary>
            public override int GetHashCode() { return m_val.GetHashCode(); }
            public Boolean Valid { get { return !0L.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }
            public static implicit operator Int64(MenuItemPriceID p) { return p.m_val; }

            public Int64 Value
            {
                get
                {
                    return m_val;
                }
            }
        }

        /// <summary>
        /// An Int64-backed key following the same rules as the other Int64 keys in DbKey.
        /// </summary>
        public struct MenuItemProdItemID : IXmlSerializable
        {
            private Int64 m_val;

            public MenuItemProdItemID(DbKey.MenuItemProdItemID p) { m_val = p.m_val; }
            internal MenuItemProdItemID(Int64 val) { m_val = val; }

            public MenuItemProdItemID Copy() { return new MenuItemProdItemID(this); }


            //IXmlSerializable
            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                // Whitespace around the digits is accepted, because Convert.ToInt64 parses with
                // NumberStyles.Integer. " 15 " reads as 15.
                Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            //Operators
            public static bool operator ==(DbKey.MenuItemProdItemID a, DbKey.MenuItemProdItemID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(DbKey.MenuItemProdItemID a, DbKey.MenuItemProdItemID b) { return !(a == b); }

            public override bool Equals(object obj)
            {
                if (obj is Int32) { return m_val == (Int32)obj; }
                if (obj is Int64) { return m_val == (Int64)obj; }
                if (obj is MenuItemProdItemID) { return m_val == ((MenuItemProdItemID)obj).m_val; }
                return false;
            }
            /// <summary>
            /// A call such as key.Equals(9) with an int argument binds here rather than to
            /// Equals(object), because int widens to long. A key holding 9 returns true.
            /// </summary>
            public bool Equals(Int64 p)
            {
                if (p == null) { return false; }
                return m_val == (Int64)p;
            }
            public override int GetHashCode() { return m_val.GetHashCode(); }
            /// <summary>
            /// Valid is false only for zero; a key read from "-1" is Valid.
            /// </summary>
            public Boolean Valid { get { return !0L.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }
            /// <summary>
            /// Converting to Int64 lets the key feed long arithmetic or database parameters
            /// directly. For example, long n = key; gives the stored number.
            /// </summary>
            public static implicit operator Int64(MenuItemProdItemID p) { return p.m_val; }

            public Int64 Value
            {
                get
                {
                    return m_val;
                }
            }
        }

        /// <summary>
        /// An Int32-backed key, like MenuItemMasterID, so Value and the implicit conversion give
        /// Int32.
        /// </summary>
        public struct MenuLevelEntryID : IXmlSerializable
        {
            private Int32 m_val;

            public MenuLevelEntryID(DbKey.MenuLevelEntryID p) { m_val = p.m_val; }
            internal MenuLevelEntryID(Int32 val) { m_val = val; }

            public MenuLevelEntryID Copy() { return new MenuLevelEntryID(this); }


            //IXmlSerializable
            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                // Text beyond the Int32 range, such as "2147483648", throws OverflowException here
                // even though an Int64-backed key would accept it.
                Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            //Operators
            public static bool operator ==(DbKey.MenuLevelEntryID a, DbKey.MenuLevelEntryID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(DbKey.MenuLevelEntryID a, DbKey.MenuLevelEntryID b) { return !(a == b); }

            public override bool Equals(object obj)
            {
                if (obj is Int32) { return m_val == (Int32)obj; }
                // m_val is widened before it is compared with a boxed Int64. A key of 7 equals
                // (object)7L, while (object)4294967303L never matches, because no Int32 reaches
                // that value.
                if (obj is Int64) { return m_val == (Int64)obj; }
                if (obj is MenuLevelEntryID) { return m_val == ((MenuLevelEntryID)obj).m_val; }
                return false;
            }
            public bool Equals(Int32 p)
            {
                if (p == null) { return false; }
                return m_val == (Int32)p;
            }
            public override int GetHashCode() { return m_val.GetHashCode(); }
            /// <summary>
            /// Uses an Int32 zero literal because m_val is Int32; 0.Equals(m_val) is true only when
            /// the key holds 0.
            /// </summary>
            public Boolean Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }
            public static implicit operator Int32(MenuLevelEntryID p) { return p.m_val; }

            public Int32 Value
            {
                get
                {
                    return m_val;
                }
            }
        }

        /// <summary>
        /// An Int64-backed key with the same equality, validity and XML rules as
        /// MenuItemMenuLevelEntryID.
        /// </summary>
        public struct MenuLevelID : IXmlSerializable
        {
            private Int64 m_val;

            public MenuLevelID(DbKey.MenuLevelID p) { m_val = p.m_val; }
            internal MenuLevelID(Int64 val) { m_val = val; }

            public MenuLevelID Copy() { return new MenuLevelID(this); }


            //IXmlSerializable
            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                // ReadElementContentAs consumes the whole element, so after a failed parse the
                // reader has already moved past it.
                Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            //Operators
            public static bool operator ==(DbKey.MenuLevelID a, DbKey.MenuLevelID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(DbKey.MenuLevelID a, DbKey.MenuLevelID b) { return !(a == b); }

            public override bool Equals(object obj)
            {
                if (obj is Int32) { return m_val == (Int32)obj; }
                if (obj is Int64) { return m_val == (Int64)obj; }
                if (obj is MenuLevelID) { return m_val == ((MenuLevelID)obj).m_val; }
                return false;
            }
            public bool Equals(Int64 p)
            {
                if (p == null) { return false; }
                return m_val == (Int64)p;
            }
            public override int GetHashCode() { return m_val.GetHashCode(); }
            public Boolean Valid { get { return !0L.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }
            /// <summary>
            /// Because this converts to Int64, an expression such as key == 5 compiles as a long
            /// comparison rather than through the MenuLevelID operator.
            /// </summary>
            public static implicit operator Int64(MenuLevelID p) { return p.m_val; }

            public Int64 Value
            {
                get
                {
                    return m_val;
                }
            }
        }

        /// <summary>
        /// An Int32-backed key with the same layout as MenuLevelEntryID.
        /// </summary>
        public struct MerchantConfigID : IXmlSerializable
        {
            private Int32 m_val;

            public MerchantConfigID(DbKey.MerchantConfigID p) { m_val = p.m_val; }
            internal MerchantConfigID(Int32 val) { m_val = val; }

            public MerchantConfigID Copy() { return new MerchantConfigID(this); }


            //IXmlSerializable
            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                // Convert.ToInt32 parses with NumberStyles.Integer in the current culture, so
                // surrounding whitespace and a leading sign are accepted. " -3 " reads as -3,
                // which is non-zero and therefore Valid.
                Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            //Operators
            public static bool operator ==(DbKey.MerchantConfigID a, DbKey.MerchantConfigID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(DbKey.MerchantConfigID a, DbKey.MerchantConfigID b) { return !(a == b); }

            public override bool Equals(object obj)
            {
                if (obj is Int32) { return m_val == (Int32)obj; }
                if (obj is Int64) { return m_val == (Int64)obj; }
                // Returns true for another MerchantConfigID only when both hold the same number.
                if (obj is MerchantConfigID) { return m_val == ((MerchantConfigID)obj).m_val; }
                return false;
            }
            public bool Equals(Int32 p)
            {
                if (p == null) { return false; }
                return m_val == (Int32)p;
            }
            public override int GetHashCode() { return m_val.GetHashCode(); }
            public Boolean Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }
            public static implicit operator Int32(MerchantConfigID p) { return p.m_val; }

            public Int32 Value
            {
                get
                {
                    return m_val;
                }
            }
        }

        /// <summary>
        /// An Int64-backed key, following the same pattern as MenuItemPriceID.
        /// </summary>
        public struct MergeableAssignID : IXmlSerializable
        {
            private Int64 m_val;

            public MergeableAssignID(DbKey.MergeableAssignID p) { m_val = p.m_val; }
            internal MergeableAssignID(Int64 val) { m_val = val; }

            public MergeableAssignID Copy() { return new MergeableAssignID(this); }


            //IXmlSerializable
            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                // Output is the plain ToString of the number, for example 9000000000, with no
                // grouping separators. That keeps it readable by Convert.ToInt64 in ReadXml.
                writer.WriteString(m_val.ToString());
            }

            //Operators
            public static bool operator ==(DbKey.MergeableAssignID a, DbKey.MergeableAssignID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(DbKey.MergeableAssignID a, DbKey.MergeableAssignID b) { return !(a == b); }

            public override bool Equals(object obj)
            {
                if (obj is Int32) { return m_val == (Int32)obj; }
                if (obj is Int64) { return m_val == (Int64)obj; }
                if (obj is MergeableAssignID) { return m_val == ((MergeableAssignID)obj).m_val; }
                return false;
            }
            public bool Equals(Int64 p)
            {
                if (p == null) { return false; }
                return m_val == (Int64)p;
            }
            public override int GetHashCode() { return m_val.GetHashCode(); }
            /// <summary>
            /// Valid is false for default(MergeableAssignID), so code can test a key for being
            /// unset without comparing against a sentinel.
            /// </summary>
            public Boolean Valid { get { return !0L.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }
            public static implicit operator Int64(MergeableAssignID p) { return p.m_val; }

            public Int64 Value
            {
                get
                {
                    return m_val;
                }
            }
        }

        /// <summary>
        /// An Int32-backed key whose XML form is the bare number, like the other Int32 keys here.
        /// </summary>
        public struct NetvupointConfigId : IXmlSerializable
        {
            private Int32 m_val;

            public NetvupointConfigId(DbKey.NetvupointConfigId p) { m_val = p.m_val; }
            internal NetvupointConfigId(Int32 val) { m_val = val; }

            public NetvupointConfigId Copy() { return new NetvupointConfigId(this); }


            //IXmlSerializable
            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            //Operators
            public static bool operator ==(DbKey.NetvupointConfigId a, DbKey.NetvupointConfigId b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(DbKey.NetvupointConfigId a, DbKey.NetvupointConfigId b) { return !(a == b); }

            public override bool Equals(object obj)
            {
                if (obj is Int32) { return m_val == (Int32)obj; }
                if (obj is Int64) { return m_val == (Int64)obj; }
                if (obj is NetvupointConfigId) { return m_val == ((NetvupointConfigId)obj).m_val; }
                return false;
            }
            /// <summary>
            /// Compares with an Int32 argument directly; a key holding 4 gives Equals(4) true and
            /// Equals(5) false.
            /// </summary>
            public bool Equals(Int32 p)
            {
                if (p == null) { return false; }
                return m_val == (Int32)p;
            }
            public override int GetHashCode() { return m_val.GetHashCode(); }
            public Boolean Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }
            /// <summary>
            /// Converting to Int32 loses nothing, since m_val is itself Int32.
            /// </summary>
            public static implicit operator Int32(NetvupointConfigId p) { return p.m_val; }

            public Int32 Value
            {
                get
                {
                    return m_val;
                }
            }
        }

        /// <summary>
        /// An Int32-backed key with the same equality, validity and XML handling as
        /// NetvupointConfigId.
        /// </summary>
        public struct NluID : IXmlSerializable
        {
            private Int32 m_val;

            public NluID(DbKey.NluID p) { m_val = p.m_val; }
            internal NluID(Int32 val) { m_val = val; }

            public NluID Copy() { return new NluID(this); }


            //IXmlSerializable
            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                // A decimal point such as "1.0" throws FormatException, because
                // NumberStyles.Integer has no fractional part.
                Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            //Operators
            public static bool operator ==(DbKey.NluID a, DbKey.NluID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(DbKey.NluID a, DbKey.NluID b) { return !(a == b); }

            public override bool Equals(object obj)
            {
                if (obj is Int32) { return m_val == (Int32)obj; }
                if (obj is Int64) { return m_val == (Int64)obj; }
                if (obj is NluID) { return m_val == ((NluID)obj).m_val; }
                return false;
            }
            public bool Equals(Int32 p)
            {
                if (p == null) { return false; }
                return m_val == (Int32)p;
            }
            /// <summary>
            /// Int32 hashing returns the number itself, so a key of 77 hashes to 77, as does a
            /// boxed Int32 77 that Equals also matches.
            /// </summary>
            public override int GetHashCode() { return m_val.GetHashCode(); }
            public Boolean Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }
            public static implicit operator Int32(NluID p) { return p.m_val; }

            public Int32 Value
            {
                get
                {
                    return m_val;
                }
            }
        }

        /// <summary>
        /// An Int64-backed key that adds the public FromValue factory on top of the shared members.
        /// </summary>
        public struct OccupancyLimitID : IXmlSerializable
        {
            private Int64 m_val;

            public OccupancyLimitID(DbKey.OccupancyLimitID p) { m_val = p.m_val; }
            internal OccupancyLimitID(Int64 val) { m_val = val; }

            public OccupancyLimitID Copy() { return new OccupancyLimitID(this); }


            //IXmlSerializable
            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            //Operators
            public static bool operator ==(DbKey.OccupancyLimitID a, DbKey.OccupancyLimitID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(DbKey.OccupancyLimitID a, DbKey.OccupancyLimitID b) { return !(a == b); }

            public override bool Equals(object obj)
            {
                if (obj is Int32) { return m_val == (Int32)obj; }
                if (obj is Int64) { return m_val == (Int64)obj; }
                if (obj is OccupancyLimitID) { return m_val == ((OccupancyLimitID)obj).m_val; }
                return false;
            }
            public bool Equals(Int64 p)
            {
                if (p == null) { return false; }
                return m_val == (Int64)p;
            }
            public override int GetHashCode() { return m_val.GetHashCode(); }
            public Boolean Valid { get { return !0L.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }
            public static implicit operator Int64(OccupancyLimitID p) { return p.m_val; }

            public Int64 Value
            {
                get
                {
                    return m_val;
                }
            }

            /// <summary>
            /// A public factory over the internal constructor, so code outside this assembly can
            /// build this key from a raw Int64. FromValue(0) yields a key whose Valid is false.
            /// </summary>
            public static OccupancyLimitID FromValue(Int64 val)
            {
                return new OccupancyLimitID(val);
            }
        }

        /// <summary>
        /// An Int64-backed key that, like OccupancyLimitID, offers FromValue for callers that hold
        /// only a raw number.
        /// </summary>
        public struct OperatorID : IXmlSerializable
        {
            private Int64 m_val;

            public OperatorID(DbKey.OperatorID p) { m_val = p.m_val; }
            internal OperatorID(Int64 val) { m_val = val; }

            public OperatorID Copy() { return new OperatorID(this); }


            //IXmlSerializable
            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            //Operators
            public static bool operator ==(DbKey.OperatorID a, DbKey.OperatorID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(DbKey.OperatorID a, DbKey.OperatorID b) { return !(a == b); }

            public override bool Equals(object obj)
            {
                if (obj is Int32) { return m_val == (Int32)obj; }
                if (obj is Int64) { return m_val == (Int64)obj; }
                if (obj is OperatorID) { return m_val == ((OperatorID)obj).m_val; }
                return false;
            }
            public bool Equals(Int64 p)
            {
                if (p == null) { return false; }
                return m_val == (Int64)p;
            }
            public override int GetHashCode() { return m_val.GetHashCode(); }
            public Boolean Valid { get { return !0L.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }
            public static implicit operator Int64(OperatorID p) { return p.m_val; }

            public Int64 Value
            {
                get
                {
                    return m_val;
                }
            }

            /// <summary>
            /// Wraps the given number unchecked. Any Int64, including negatives, produces a key,
            /// and only 0 gives an invalid one.
            /// </summary>
            public static OperatorID FromValue(Int64 val)
            {
                return new OperatorID(val);
            }
        }

        /// <summary>
        /// An Int64-backed key following the shared DbKey rules.
        /// </summary>
        public struct OperTouchscrnID : IXmlSerializable
        {
            private Int64 m_val;

            public OperTouchscrnID(DbKey.OperTouchscrnID p) { m_val = p.m_val; }
            internal OperTouchscrnID(Int64 val) { m_val = val; }

            public OperTouchscrnID Copy() { return new OperTouchscrnID(this); }


            //IXmlSerializable
            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                // Accepts the full Int64 range; "-9223372036854775808" parses, and one below it
                // throws OverflowException.
                Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            //Operators
            public static bool operator ==(DbKey.OperTouchscrnID a, DbKey.OperTouchscrnID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(DbKey.OperTouchscrnID a, DbKey.OperTouchscrnID b) { return !(a == b); }

            public override bool Equals(object obj)
            {
                if (obj is Int32) { return m_val == (Int32)obj; }
                if (obj is Int64) { return m_val == (Int64)obj; }
                if (obj is OperTouchscrnID) { return m_val == ((OperTouchscrnID)obj).m_val; }
                return false;
            }
            public bool Equals(Int64 p)
            {
                if (p == null) { return false; }
                return m_val == (Int64)p;
            }
            public override int GetHashCode() { return m_val.GetHashCode(); }
            public Boolean Valid { get { return !0L.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }
            public static implicit operator Int64(OperTouchscrnID p) { return p.m_val; }

            public Int64 Value
            {
                get
                {
                    return m_val;
                }
            }
        }

        /// <summary>
        /// An Int32-backed key following the shared DbKey rules.
        /// </summary>
        public struct OrderDeviceID : IXmlSerializable
        {
            private Int32 m_val;

            public OrderDeviceID(DbKey.OrderDeviceID p) { m_val = p.m_val; }
            internal OrderDeviceID(Int32 val) { m_val = val; }

            public OrderDeviceID Copy() { return new OrderDeviceID(this); }


            //IXmlSerializable
            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            //Operators
            public static bool operator ==(DbKey.OrderDeviceID a, DbKey.OrderDeviceID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(DbKey.OrderDeviceID a, DbKey.OrderDeviceID b) { return !(a == b); }

            public override bool Equals(object obj)
            {
                // A boxed Int32 is compared directly, so (object)6 matches a key of 6 without any
                // conversion of m_val.
                if (obj is Int32) { return m_val == (Int32)obj; }
                if (obj is Int64) { return m_val == (Int64)obj; }
                if (obj is OrderDeviceID) { return m_val == ((OrderDeviceID)obj).m_val; }
                return false;
            }
            public bool Equals(Int32 p)
            {
                if (p == null) { return false; }
                return m_val == (Int32)p;
            }
            public override int GetHashCode() { return m_val.GetHashCode(); }
            public Boolean Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }
            public static implicit operator Int32(OrderDeviceID p) { return p.m_val; }

            public Int32 Value
            {
                get
                {
                    return m_val;
                }
            }
        }

        /// <summary>
        /// An Int64-backed key; equality, Valid and XML work as in MenuItemMenuLevelEntryID.
        /// </summary>
        public struct OrderMethodSettingID : IXmlSerializable
        {
            private Int64 m_val;

            public OrderMethodSettingID(DbKey.OrderMethodSettingID p) { m_val = p.m_val; }
            internal OrderMethodSettingID(Int64 val) { m_val = val; }

            public OrderMethodSettingID Copy() { return new OrderMethodSettingID(this); }


            //IXmlSerializable
            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            //Operators
            public static bool operator ==(DbKey.OrderMethodSettingID a, DbKey.OrderMethodSettingID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(DbKey.OrderMethodSettingID a, DbKey.OrderMethodSettingID b) { return !(a == b); }

            public override bool Equals(object obj)
            {
                if (obj is Int32) { return m_val == (Int32)obj; }
                if (obj is Int64) { return m_val == (Int64)obj; }
                if (obj is OrderMethodSettingID) { return m_val == ((OrderMethodSettingID)obj).m_val; }
                return false;
            }
            public bool Equals(Int64 p)
            {
                // Compares with the raw Int64. An int argument is widened on the way in, so
                // Equals(2) and Equals(2L) agree.
                if (p == null) { return false; }
                return m_val == (Int64)p;
            }
            public override int GetHashCode() { return m_val.GetHashCode(); }
            public Boolean Valid { get { return !0L.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }
            public static implicit operator Int64(OrderMethodSettingID p) { return p.m_val; }

            public Int64 Value
            {
                get
                {
                    return m_val;
                }
            }
        }

        /// <summary>
        /// An Int32-backed key whose number converts implicitly to Int32.
        /// </summary>
        public struct OrdTypeID : IXmlSerializable
        {
            private Int32 m_val;

            public OrdTypeID(DbKey.OrdTypeID p) { m_val = p.m_val; }
            internal OrdTypeID(Int32 val) { m_val = val; }

            public OrdTypeID Copy() { return new OrdTypeID(this); }


            //IXmlSerializable
            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                // The reader must be on this key's element; ReadElementContentAs throws
                // XmlException if the element has child elements instead of text.
                Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            //Operators
            public static bool operator ==(DbKey.OrdTypeID a, DbKey.OrdTypeID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(DbKey.OrdTypeID a, DbKey.OrdTypeID b) { return !(a == b); }

            public override bool Equals(object obj)
            {
                if (obj is Int32) { return m_val == (Int32)obj; }
                if (obj is Int64) { return m_val == (Int64)obj; }
                if (obj is OrdTypeID) { return m_val == ((OrdTypeID)obj).m_val; }
                return false;
            }
            public bool Equals(Int32 p)
            {
                if (p == null) { return false; }
                return m_val == (Int32)p;
            }
            public override int GetHashCode() { return m_val.GetHashCode(); }
            public Boolean Valid { get { return !0.Equals(m_val); } }
            public override string ToString() { return m_val.ToString(); }
            /// <summary>
            /// Supplies the Int32 that expressions such as key == 3 compare after the implicit
            /// conversion.
            /// </summary>
            public static implicit operator Int32(OrdTypeID p) { return p.m_val; }

            public Int32 Value
            {
                get
                {
                    return m_val;
                }
            }
        }

        public partial struct OrdTypParamID : IXmlSerializable
        {
            /// <summary>
            /// The number this key wraps. Equals, GetHashCode, Valid, ToString and both XML methods
            /// all read or write it.
            /// </summary>
            private Int32 m_val;

            public OrdTypParamID(DbKey.OrdTypParamID p) { m_val = p.m_val; }
            /// <summary>
            /// Internal, so only code in this assembly can create an OrdTypParamID from a raw
            /// Int32.
            /// </summary>
            internal OrdTypParamID(Int32 val) { m_val = val; }

            public OrdTypParamID Copy() { return new OrdTypParamID(this); }


            //IXmlSerializable
            public XmlSchema GetSchema() { return null; }
            public void ReadXml(XmlReader reader)
            {
                Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            //Operators
            public static bool operator ==(DbKey.OrdTypParamID a, DbKey.OrdTypParamID b) { return a.m_val.Equals(b.m_val); }
            public static bool operator !=(DbKey.OrdTypParamID a, DbKey.OrdTypParamID b) { return !(a == b); }

            public override bool Equals(object obj)
            {
                if (obj is Int32) { return m_val == (Int32)obj; }
                if (obj is Int64) { return m_val == (Int64)obj; }
                if (obj is OrdTypParamID) { return m_val == ((OrdTypParamID)obj).m_val; }
                return false;
            }
            /// <summary>
            /// A key holding 20 returns true for Equals(20) and false for any other number.
            /// </summary>
            public bool Equals(Int32 p)
            {
                if (p == null) { return false; }
                return m_val == (Int32)p;
            }
            public override int GetHashCode() { return m_val.GetHashCode(); }
            /// <summary>
            /// A key is invalid only when it holds 0, as with default(OrdTypParamID).
            /// </summary>
            public Boolean Valid { get { return !0.Equals(m_val); } }
            /// <summary>
            /// Returns the bare number, in the same form that WriteXml writes and ReadXml parses.
            /// </summary>
            public override string ToString() { return m_val.ToString(); }
        }
    }
}
