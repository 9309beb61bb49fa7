/*
 * Defines nested struct types inside DbKey. Each one wraps a single int or long identifier in its
 * own type. Every wrapper follows one pattern: an internal constructor from the raw number, a
 * public copy constructor and Copy, and XML round-tripping as bare element text through
 * IXmlSerializable. Each also has value equality and hashing over the wrapped number, a Valid flag
 * that treats zero as unset, and an implicit conversion back to the raw number. Outside the
 * assembly the raw-number constructor is unreachable, so a key comes from default, a copy, ReadXml
 * or, for AcceptanceLimitID, FromValue.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    using System;
    using System.Xml;

    /// <summary>
    /// This class is used to normalize the data being passed as a Key to the DbTransactionFactory.
    /// </summary>
    public partial struct DbKey
    {
        #region Inner Class : AcceptanceLimitID
        /// <summary>
        /// Long-backed key. Its default value holds 0 and so reports Valid as false until a nonzero
        /// id arrives through a constructor, ReadXml or FromValue.
        /// </summary>
        public struct AcceptanceLimitID : System.Xml.Serialization.IXmlSerializable
        {
            /// <summary>
            /// The single wrapped identifier. All equality, hashing, formatting and conversion
            /// members read it, and only the constructors and ReadXml write it.
            /// </summary>
            long m_val;
            /// <summary>
            /// Copy constructor: a key holding 42 yields another key holding 42.
            /// </summary>
            public AcceptanceLimitID(DbKey.AcceptanceLimitID p) { m_val = p.m_val; }
            /// <summary>
            /// Internal, so code in other assemblies cannot turn an arbitrary long into this key
            /// through this constructor.
            /// </summary>
            internal AcceptanceLimitID(Int64 val) { m_val = val; }

            /// <summary>
            /// Builds the result with the copy constructor. Because this is a struct, plain
            /// assignment already copies the number, so Copy and assignment give the same key.
            /// </summary>
            public DbKey.AcceptanceLimitID Copy() { return new DbKey.AcceptanceLimitID(this); }

            /// <summary>
            /// Required by IXmlSerializable; returning null supplies no schema for this type.
            /// </summary>
            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                // ReadElementContentAs reads the current element's text as a string and moves past
                // its end tag, and Convert.ToInt64 then parses it. Text "1500" stores 1500,
                // non-numeric text throws FormatException, and a number beyond the long range
                // throws OverflowException.
                Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                // Assigned only after parsing succeeds, so a read that throws leaves the previous
                // value in place.
                this.m_val = val;
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Writes only the digits as text content; the caller of WriteXml supplies the
                // enclosing element, just as ReadXml consumes a whole element.
                writer.WriteString(m_val.ToString());
            }

            #region operator and method overrides
            /// <summary>
            /// Compares the wrapped numbers only, so two separately built keys holding 9 are equal.
            /// </summary>
            static public bool operator ==(DbKey.AcceptanceLimitID a, DbKey.AcceptanceLimitID b) { return (a.m_val.Equals(b.m_val)); }
            /// <summary>
            /// Defined through == so the two operators can never disagree.
            /// </summary>
            static public bool operator !=(DbKey.AcceptanceLimitID a, DbKey.AcceptanceLimitID b) { return !(a == b); }
            /// <summary>
            /// Also accepts boxed raw numbers. Key 12 equals (object)12 and (object)12L, but a
            /// boxed short 12 or a different key type holding 12 is unequal because no type test
            /// matches.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (this.m_val == (int)obj);
                if (obj is Int64)
                    return (this.m_val == ((long)obj));
                // The last case requires this exact key struct; null and every other type fall
                // through to false.
                return obj is DbKey.AcceptanceLimitID && this.m_val == ((DbKey.AcceptanceLimitID)obj).m_val;
            }
            /// <summary>
            /// Typed overload picked for a long argument; it compares straight against the wrapped
            /// number without boxing.
            /// </summary>
            public bool Equals(Int64 p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return m_val == p;
            }
            /// <summary>
            /// Delegates to long.GetHashCode, so keys equal under == hash alike and can serve as
            /// dictionary keys.
            /// </summary>
            public override int GetHashCode() { return m_val.GetHashCode(); }
            #endregion

            #region Properties
            /// <summary>
            /// Zero is the only invalid value: a key holding -1 still reports Valid as true.
            /// </summary>
            public bool Valid { get { return (!(0L.Equals(m_val))); } }
            #endregion

            /// <summary>
            /// Decimal text of the wrapped number, identical to what WriteXml emits.
            /// </summary>
            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Implicit, so the key goes wherever a long is expected without a cast. For that
            /// reason key == 5L compiles by converting the key to long.
            /// </summary>
            static public implicit operator Int64(DbKey.AcceptanceLimitID p)
            {
                return p.m_val;
            }

            /// <summary>
            /// Read-only access to the same number the implicit conversion returns.
            /// </summary>
            public long Value {get { return m_val; }}

            /// <summary>
            /// Public factory around the internal constructor, so outside code can build this key
            /// from a raw long. FromValue(0) yields a key whose Valid is false.
            /// </summary>
            public static DbKey.AcceptanceLimitID FromValue(long val) { return new DbKey.AcceptanceLimitID(val); }
        }
        #endregion
        #region Inner Class : AccLvlID
        /// <summary>
        /// Int-backed key with the same member pattern, minus the FromValue factory. Its default
        /// holds 0 and is not Valid.
        /// </summary>
        public struct AccLvlID : System.Xml.Serialization.IXmlSerializable
        {
            /// <summary>
            /// 32-bit storage, so identifiers outside int range cannot be held by this key.
            /// </summary>
            private int m_val;
            public AccLvlID(DbKey.AccLvlID p) { this.m_val = p.m_val; }
            /// <summary>
            /// Takes an Int32, so a long id must be narrowed by the caller before it can become
            /// this key.
            /// </summary>
            internal AccLvlID(Int32 val) { this.m_val = val; }
            /// <summary>
            /// Returns an independent struct with the same number; changing the copy through
            /// ReadXml leaves this key untouched.
            /// </summary>
            public DbKey.AccLvlID Copy() { return new DbKey.AccLvlID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Convert.ToInt32 restricts accepted text to int range: "2147483647" is stored,
                // while "2147483648" throws OverflowException and leaves the field unchanged.
                Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                this.m_val = val;
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Output matches what ReadXml parses, so writing and then reading restores the
                // same number.
                writer.WriteString(m_val.ToString());
            }

            #region operator and method overrides
            static public bool operator ==(DbKey.AccLvlID a, DbKey.AccLvlID b) { return (a.m_val.Equals(b.m_val)); }
            static public bool operator !=(DbKey.AccLvlID a, DbKey.AccLvlID b) { return !(a == b); }
            /// <summary>
            /// A boxed int compares directly. A boxed long is compared after widening the wrapped
            /// int, so key 7 equals (object)7L but never (object)4294967303L.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (this.m_val == (int)obj);
                if (obj is Int64)
                    return (this.m_val == ((long)obj));
                return obj is DbKey.AccLvlID && this.m_val == ((DbKey.AccLvlID)obj).m_val;
            }
            /// <summary>
            /// Typed overload for an int argument. Calling Equals with a long instead binds to the
            /// object overload by boxing, since long does not convert implicitly to int.
            /// </summary>
            public bool Equals(Int32 p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return m_val == p;
            }
            /// <summary>
            /// For an int, GetHashCode returns the number itself, so key 7 hashes to 7.
            /// </summary>
            public override int GetHashCode() { return m_val.GetHashCode(); }
            #endregion

            #region Properties
            /// <summary>
            /// 0.Equals(m_val) is true only for zero, so Valid is false for the default key and
            /// true for any other number, negatives included.
            /// </summary>
            public bool Valid { get { return (!(0.Equals(this.m_val))); } }
            #endregion

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Implicit widening to int lets the key be used in arithmetic or passed as an int
            /// argument directly.
            /// </summary>
            static public implicit operator Int32(DbKey.AccLvlID p)
            {
                return p.m_val;
            }

            public int Value { get { return this.m_val; } }
        }
        #endregion
        #region Inner Class : ActiveKdsThemeID
        /// <summary>
        /// Long-backed key on the same pattern as AcceptanceLimitID but without a FromValue
        /// factory.
        /// </summary>
        public struct ActiveKdsThemeID : System.Xml.Serialization.IXmlSerializable
        {
            long m_val;
            public ActiveKdsThemeID(DbKey.ActiveKdsThemeID p) { m_val = p.m_val; }
            /// <summary>
            /// The only constructor in this struct that accepts a raw number.
            /// </summary>
            internal ActiveKdsThemeID(Int64 val) { m_val = val; }

            public DbKey.ActiveKdsThemeID Copy() { return new DbKey.ActiveKdsThemeID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                // An empty element yields "", which Convert.ToInt64 rejects with FormatException
                // rather than reading it as zero.
                Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                this.m_val = val;
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // The long is written in full, so a value above int range such as 5000000000
                // survives a write and read intact.
                writer.WriteString(m_val.ToString());
            }

            #region operator and method overrides
            /// <summary>
            /// Both operands are this struct type. A raw long on one side instead goes through the
            /// implicit conversion to Int64 and the built-in long comparison.
            /// </summary>
            static public bool operator ==(DbKey.ActiveKdsThemeID a, DbKey.ActiveKdsThemeID b) { return (a.m_val.Equals(b.m_val)); }
            static public bool operator !=(DbKey.ActiveKdsThemeID a, DbKey.ActiveKdsThemeID b) { return !(a == b); }
            /// <summary>
            /// Key 300 equals a boxed int 300 because the int is widened to long before comparing.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (this.m_val == (int)obj);
                if (obj is Int64)
                    return (this.m_val == ((long)obj));
                return obj is DbKey.ActiveKdsThemeID && this.m_val == ((DbKey.ActiveKdsThemeID)obj).m_val;
            }
            public bool Equals(Int64 p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return m_val == p;
            }
            /// <summary>
            /// Hash of the 64-bit number; equal keys always produce the same hash, but distinct
            /// keys may collide.
            /// </summary>
            public override int GetHashCode() { return m_val.GetHashCode(); }
            #endregion

            #region Properties
            /// <summary>
            /// The parameterless default of this struct reports false here, which separates an
            /// unset key from any stored id.
            /// </summary>
            public bool Valid { get { return (!(0L.Equals(m_val))); } }
            #endregion

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Returns the stored number unchanged; no validity check happens, so an invalid key
            /// converts to 0.
            /// </summary>
            static public implicit operator Int64(DbKey.ActiveKdsThemeID p)
            {
                return p.m_val;
            }

            public long Value {get { return m_val; }}
        }
        #endregion
        #region Inner Class : AddTransRevCtrID
        /// <summary>
        /// Int-backed key whose members match AccLvlID, apart from the wrapped type name.
        /// </summary>
        public struct AddTransRevCtrID : System.Xml.Serialization.IXmlSerializable
        {
            private int m_val;
            /// <summary>
            /// Copies only m_val, which is the struct's entire state.
            /// </summary>
            public AddTransRevCtrID(DbKey.AddTransRevCtrID p) { this.m_val = p.m_val; }
            internal AddTransRevCtrID(Int32 val) { this.m_val = val; }
            public DbKey.AddTransRevCtrID Copy() { return new DbKey.AddTransRevCtrID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Leading and trailing whitespace in the element text is allowed by
                // Convert.ToInt32, so " 25 " parses as 25.
                Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                this.m_val = val;
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // The number is formatted with the current culture, which is also the culture
                // Convert.ToInt32 uses when reading it back.
                writer.WriteString(m_val.ToString());
            }

            #region operator and method overrides
            static public bool operator ==(DbKey.AddTransRevCtrID a, DbKey.AddTransRevCtrID b) { return (a.m_val.Equals(b.m_val)); }
            static public bool operator !=(DbKey.AddTransRevCtrID a, DbKey.AddTransRevCtrID b) { return !(a == b); }
            /// <summary>
            /// A raw int or long passed as object is compared by numeric value rather than by type,
            /// so this key is equal to plain numbers.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (this.m_val == (int)obj);
                if (obj is Int64)
                    return (this.m_val == ((long)obj));
                // Two different key structs holding the same number are unequal here, because the
                // type test must match this struct exactly.
                return obj is DbKey.AddTransRevCtrID && this.m_val == ((DbKey.AddTransRevCtrID)obj).m_val;
            }
            public bool Equals(Int32 p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return m_val == p;
            }
            /// <summary>
            /// Equal keys share a hash, keeping Equals and GetHashCode consistent for hashed
            /// collections.
            /// </summary>
            public override int GetHashCode() { return m_val.GetHashCode(); }
            #endregion

            #region Properties
            /// <summary>
            /// Example: a key holding 3 is Valid, while default(AddTransRevCtrID) is not.
            /// </summary>
            public bool Valid { get { return (!(0.Equals(this.m_val))); } }
            #endregion

            public override string ToString()
            {
                return this.m_val.ToString();
            }

            /// <summary>
            /// Conversion never fails because it only exposes the stored int.
            /// </summary>
            static public implicit operator Int32(DbKey.AddTransRevCtrID p)
            {
                return p.m_val;
            }

            public int Value { get { return this.m_val; } }
        }
        #endregion
        #region Inner Class : AlphanumericKeyboardID
        /// <summary>
        /// Int-backed key following the shared pattern.
        /// </summary>
        public struct AlphanumericKeyboardID : System.Xml.Serialization.IXmlSerializable
        {
            private int m_val;
            public AlphanumericKeyboardID(DbKey.AlphanumericKeyboardID p) { this.m_val = p.m_val; }
            /// <summary>
            /// Not reachable from other assemblies, which must use the copy constructor, default or
            /// ReadXml to obtain this key.
            /// </summary>
            internal AlphanumericKeyboardID(Int32 val) { this.m_val = val; }
            public DbKey.AlphanumericKeyboardID Copy() { return new DbKey.AlphanumericKeyboardID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Parsing happens before the field is touched, so a malformed element throws
                // without modifying the key.
                Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                this.m_val = val;
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Emits the bare number, e.g. "18", as the element content.
                writer.WriteString(m_val.ToString());
            }

            #region operator and method overrides
            static public bool operator ==(DbKey.AlphanumericKeyboardID a, DbKey.AlphanumericKeyboardID b) { return (a.m_val.Equals(b.m_val)); }
            static public bool operator !=(DbKey.AlphanumericKeyboardID a, DbKey.AlphanumericKeyboardID b) { return !(a == b); }
            /// <summary>
            /// The int branch is tested first, so a boxed int takes the direct comparison and a
            /// boxed long is compared as a long.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (this.m_val == (int)obj);
                if (obj is Int64)
                    return (this.m_val == ((long)obj));
                return obj is DbKey.AlphanumericKeyboardID && this.m_val == ((DbKey.AlphanumericKeyboardID)obj).m_val;
            }
            /// <summary>
            /// Compares directly against an int parameter without boxing it.
            /// </summary>
            public bool Equals(Int32 p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return m_val == p;
            }
            public override int GetHashCode() { return m_val.GetHashCode(); }
            #endregion

            #region Properties
            /// <summary>
            /// Negative ids count as Valid; only zero is treated as unset.
            /// </summary>
            public bool Valid { get { return (!(0.Equals(this.m_val))); } }
            #endregion

            public override string ToString()
            {
                return this.m_val.ToString();
            }

            /// <summary>
            /// Gives the stored int to any caller expecting an Int32, with no range or validity
            /// check.
            /// </summary>
            static public implicit operator Int32(DbKey.AlphanumericKeyboardID p)
            {
                return p.m_val;
            }

            public int Value { get { return this.m_val; } }
        }
        #endregion
        #region Inner Class : ApplicationTextID
        /// <summary>
        /// Int-backed key following the shared pattern.
        /// </summary>
        public struct ApplicationTextID : System.Xml.Serialization.IXmlSerializable
        {
            private int m_val;
            public ApplicationTextID(DbKey.ApplicationTextID p) { this.m_val = p.m_val; }
            internal ApplicationTextID(Int32 val) { this.m_val = val; }
            /// <summary>
            /// Equivalent to assigning the struct to a new variable.
            /// </summary>
            public DbKey.ApplicationTextID Copy() { return new DbKey.ApplicationTextID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Reads the element with no namespace restriction on its content type, taking the
                // text as a string before numeric parsing.
                Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                this.m_val = val;
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Symmetric with ReadXml: the written digits are what ReadXml later parses back.
                writer.WriteString(m_val.ToString());
            }

            #region operator and method overrides
            static public bool operator ==(DbKey.ApplicationTextID a, DbKey.ApplicationTextID b) { return (a.m_val.Equals(b.m_val)); }
            static public bool operator !=(DbKey.ApplicationTextID a, DbKey.ApplicationTextID b) { return !(a == b); }
            /// <summary>
            /// Example: key 64 matches (object)64, (object)64L and another ApplicationTextID
            /// holding 64, and nothing else.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (this.m_val == (int)obj);
                if (obj is Int64)
                    return (this.m_val == ((long)obj));
                return obj is DbKey.ApplicationTextID && this.m_val == ((DbKey.ApplicationTextID)obj).m_val;
            }
            public bool Equals(Int32 p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return m_val == p;
            }
            /// <summary>
            /// Uses the int's own hash, so the hash equals the id itself.
            /// </summary>
            public override int GetHashCode() { return m_val.GetHashCode(); }
            #endregion

            #region Properties
            /// <summary>
            /// A key read from XML text "0" stores 0 and reports Valid as false.
            /// </summary>
            public bool Valid { get { return (!(0.Equals(this.m_val))); } }
            #endregion

            /// <summary>
            /// Same digits WriteXml produces, with no prefix or type name.
            /// </summary>
            public override string ToString()
            {
                return this.m_val.ToString();
            }

            static public implicit operator Int32(DbKey.ApplicationTextID p)
            {
                return p.m_val;
            }

            public int Value { get { return this.m_val; } }
        }
        #endregion
        #region Inner Class : aseq_sched_id
        /// <summary>
        /// Int-backed key following the shared pattern, under this lowercase name.
        /// </summary>
        public struct aseq_sched_id : System.Xml.Serialization.IXmlSerializable
        {
            private int m_val;
            public aseq_sched_id(DbKey.aseq_sched_id p) { this.m_val = p.m_val; }
            /// <summary>
            /// Internal entry point from a raw Int32.
            /// </summary>
            internal aseq_sched_id(Int32 val) { this.m_val = val; }
            public DbKey.aseq_sched_id Copy() { return new DbKey.aseq_sched_id(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                // A value such as "-5" parses successfully and is stored as -5.
                Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                this.m_val = val;
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            #region operator and method overrides
            /// <summary>
            /// Numeric comparison of the two stored ints.
            /// </summary>
            static public bool operator ==(DbKey.aseq_sched_id a, DbKey.aseq_sched_id b) { return (a.m_val.Equals(b.m_val)); }
            static public bool operator !=(DbKey.aseq_sched_id a, DbKey.aseq_sched_id b) { return !(a == b); }
            /// <summary>
            /// Equality reaches across int and long boxing but not across other numeric types such
            /// as a boxed byte.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (this.m_val == (int)obj);
                if (obj is Int64)
                    return (this.m_val == ((long)obj));
                return obj is DbKey.aseq_sched_id && this.m_val == ((DbKey.aseq_sched_id)obj).m_val;
            }
            public bool Equals(Int32 p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return m_val == p;
            }
            /// <summary>
            /// Consistent with == so two keys holding the same int land in the same hash bucket.
            /// </summary>
            public override int GetHashCode() { return m_val.GetHashCode(); }
            #endregion

            #region Properties
            /// <summary>
            /// Only zero fails this check.
            /// </summary>
            public bool Valid { get { return (!(0.Equals(this.m_val))); } }
            #endregion

            public override string ToString()
            {
                return this.m_val.ToString();
            }

            /// <summary>
            /// Implicit conversion lets the key be used as an int index or argument without a cast.
            /// </summary>
            static public implicit operator Int32(DbKey.aseq_sched_id p)
            {
                return p.m_val;
            }

            public int Value { get { return this.m_val; } }
        }
        #endregion
        #region Inner Class : AseqID
        /// <summary>
        /// Int-backed key following the shared pattern.
        /// </summary>
        public struct AseqID : System.Xml.Serialization.IXmlSerializable
        {
            private int m_val;
            public AseqID(DbKey.AseqID p) { this.m_val = p.m_val; }
            /// <summary>
            /// Takes the raw Int32 directly with no validation, so zero or negative ids are
            /// accepted here.
            /// </summary>
            internal AseqID(Int32 val) { this.m_val = val; }
            public DbKey.AseqID Copy() { return new DbKey.AseqID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Convert.ToInt32 on the element text; text containing a decimal point such as
                // "3.0" throws FormatException.
                Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                this.m_val = val;
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Writes text content only, never attributes.
                writer.WriteString(m_val.ToString());
            }

            #region operator and method overrides
            static public bool operator ==(DbKey.AseqID a, DbKey.AseqID b) { return (a.m_val.Equals(b.m_val)); }
            static public bool operator !=(DbKey.AseqID a, DbKey.AseqID b) { return !(a == b); }
            /// <summary>
            /// Equality is numeric against raw int and long values and type-exact against other
            /// keys.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (this.m_val == (int)obj);
                if (obj is Int64)
                    return (this.m_val == ((long)obj));
                return obj is DbKey.AseqID && this.m_val == ((DbKey.AseqID)obj).m_val;
            }
            public bool Equals(Int32 p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return m_val == p;
            }
            /// <summary>
            /// Returns the stored int as its hash, e.g. 11 for key 11.
            /// </summary>
            public override int GetHashCode() { return m_val.GetHashCode(); }
            #endregion

            #region Properties
            /// <summary>
            /// Used to tell an assigned key from the zero default.
            /// </summary>
            public bool Valid { get { return (!(0.Equals(this.m_val))); } }
            #endregion

            public override string ToString()
            {
                return this.m_val.ToString();
            }

            static public implicit operator Int32(DbKey.AseqID p)
            {
                return p.m_val;
            }

            /// <summary>
            /// Same value as the implicit Int32 conversion, exposed as a property.
            /// </summary>
            public int Value { get { return this.m_val; } }
        }
        #endregion
        #region Inner Class : AssemblyConfigID
        /// <summary>
        /// Long-backed key following the shared pattern.
        /// </summary>
        public struct AssemblyConfigID : System.Xml.Serialization.IXmlSerializable
        {
            long m_val;
            public AssemblyConfigID(DbKey.AssemblyConfigID p) { m_val = p.m_val; }
            /// <summary>
            /// Internal constructor for a raw Int64 id.
            /// </summary>
            internal AssemblyConfigID(Int64 val) { m_val = val; }

            /// <summary>
            /// Returns a copy that compares equal to this key under ==.
            /// </summary>
            public DbKey.AssemblyConfigID Copy() { return new DbKey.AssemblyConfigID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Accepts the full long range, so text "9223372036854775807" is stored, while one
                // more throws OverflowException.
                Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                this.m_val = val;
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            #region operator and method overrides
            static public bool operator ==(DbKey.AssemblyConfigID a, DbKey.AssemblyConfigID b) { return (a.m_val.Equals(b.m_val)); }
            static public bool operator !=(DbKey.AssemblyConfigID a, DbKey.AssemblyConfigID b) { return !(a == b); }
            /// <summary>
            /// Key 2 equals a boxed int 2 and a boxed long 2, since both are compared numerically
            /// against the wrapped long.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (this.m_val == (int)obj);
                if (obj is Int64)
                    return (this.m_val == ((long)obj));
                return obj is DbKey.AssemblyConfigID && this.m_val == ((DbKey.AssemblyConfigID)obj).m_val;
            }
            /// <summary>
            /// The typed long overload avoids boxing when comparing against a raw Int64.
            /// </summary>
            public bool Equals(Int64 p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return m_val == p;
            }
            public override int GetHashCode() { return m_val.GetHashCode(); }
            #endregion

            #region Properties
            /// <summary>
            /// 0L.Equals(m_val) matches only zero; every other long, positive or negative, is
            /// Valid.
            /// </summary>
            public bool Valid { get { return (!(0L.Equals(m_val))); } }
            #endregion

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Exposes the full 64-bit number, so no information is lost by converting.
            /// </summary>
            static public implicit operator Int64(DbKey.AssemblyConfigID p)
            {
                return p.m_val;
            }

            public long Value {get { return m_val; }}
        }
        #endregion
        #region Inner Class : AutofireParamID
        /// <summary>
        /// Int-backed key following the shared pattern.
        /// </summary>
        public struct AutofireParamID : System.Xml.Serialization.IXmlSerializable
        {
            private int m_val;
            public AutofireParamID(DbKey.AutofireParamID p) { this.m_val = p.m_val; }
            internal AutofireParamID(Int32 val) { this.m_val = val; }
            /// <summary>
            /// Because the struct has one int field, the copy is an exact value duplicate.
            /// </summary>
            public DbKey.AutofireParamID Copy() { return new DbKey.AutofireParamID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Throws FormatException on non-numeric text and OverflowException past int range,
                // in both cases before the field changes.
                Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                this.m_val = val;
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // The text written is the plain decimal form of m_val.
                writer.WriteString(m_val.ToString());
            }

            #region operator and method overrides
            /// <summary>
            /// Takes two keys of this type; keys of other types cannot be passed to this operator.
            /// </summary>
            static public bool operator ==(DbKey.AutofireParamID a, DbKey.AutofireParamID b) { return (a.m_val.Equals(b.m_val)); }
            static public bool operator !=(DbKey.AutofireParamID a, DbKey.AutofireParamID b) { return !(a == b); }
            /// <summary>
            /// A boxed int or long with the same number compares equal; anything else compares
            /// unequal unless it is this key type.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (this.m_val == (int)obj);
                if (obj is Int64)
                    return (this.m_val == ((long)obj));
                return obj is DbKey.AutofireParamID && this.m_val == ((DbKey.AutofireParamID)obj).m_val;
            }
            public bool Equals(Int32 p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return m_val == p;
            }
            public override int GetHashCode() { return m_val.GetHashCode(); }
            #endregion

            #region Properties
            /// <summary>
            /// Default-constructed instances report false, since their field is zero.
            /// </summary>
            public bool Valid { get { return (!(0.Equals(this.m_val))); } }
            #endregion

            public override string ToString()
            {
                return this.m_val.ToString();
            }

            /// <summary>
            /// Implicit conversion back to the raw Int32.
            /// </summary>
            static public implicit operator Int32(DbKey.AutofireParamID p)
            {
                return p.m_val;
            }

            public int Value { get { return this.m_val; } }
        }
        #endregion
        #region Inner Class : AutoMenuLvlID
        /// <summary>
        /// Int-backed key following the shared pattern.
        /// </summary>
        public struct AutoMenuLvlID : System.Xml.Serialization.IXmlSerializable
        {
            private int m_val;
            public AutoMenuLvlID(DbKey.AutoMenuLvlID p) { this.m_val = p.m_val; }
            /// <summary>
            /// Builds the key from a raw int without checks.
            /// </summary>
            internal AutoMenuLvlID(Int32 val) { this.m_val = val; }
            public DbKey.AutoMenuLvlID Copy() { return new DbKey.AutoMenuLvlID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Reads and consumes the whole current element, leaving the reader positioned
                // after it.
                Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                this.m_val = val;
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            #region operator and method overrides
            /// <summary>
            /// Value equality: AutoMenuLvlID holding 4 equals another holding 4.
            /// </summary>
            static public bool operator ==(DbKey.AutoMenuLvlID a, DbKey.AutoMenuLvlID b) { return (a.m_val.Equals(b.m_val)); }
            static public bool operator !=(DbKey.AutoMenuLvlID a, DbKey.AutoMenuLvlID b) { return !(a == b); }
            /// <summary>
            /// Raw int and long values compare by number, so this key also matches plain numbers
            /// given as objects.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (this.m_val == (int)obj);
                if (obj is Int64)
                    return (this.m_val == ((long)obj));
                return obj is DbKey.AutoMenuLvlID && this.m_val == ((DbKey.AutoMenuLvlID)obj).m_val;
            }
            public bool Equals(Int32 p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return m_val == p;
            }
            /// <summary>
            /// Hash equals the int value.
            /// </summary>
            public override int GetHashCode() { return m_val.GetHashCode(); }
            #endregion

            #region Properties
            /// <summary>
            /// Returns false for zero and true otherwise.
            /// </summary>
            public bool Valid { get { return (!(0.Equals(this.m_val))); } }
            #endregion

            public override string ToString()
            {
                return this.m_val.ToString();
            }

            static public implicit operator Int32(DbKey.AutoMenuLvlID p)
            {
                return p.m_val;
            }

            public int Value { get { return this.m_val; } }
        }
        #endregion
        #region Inner Class : BarcodeFormatID
        /// <summary>
        /// Int-backed key following the shared pattern.
        /// </summary>
        public struct BarcodeFormatID : System.Xml.Serialization.IXmlSerializable
        {
            private int m_val;
            public BarcodeFormatID(DbKey.BarcodeFormatID p) { this.m_val = p.m_val; }
            internal BarcodeFormatID(Int32 val) { this.m_val = val; }
            /// <summary>
            /// Produces a new key with the same int.
            /// </summary>
            public DbKey.BarcodeFormatID Copy() { return new DbKey.BarcodeFormatID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Parsed as Int32, so any number outside the 32-bit signed range is rejected with
                // OverflowException.
                Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                this.m_val = val;
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            #region operator and method overrides
            /// <summary>
            /// Compares only the stored ints; no other state exists.
            /// </summary>
            static public bool operator ==(DbKey.BarcodeFormatID a, DbKey.BarcodeFormatID b) { return (a.m_val.Equals(b.m_val)); }
            static public bool operator !=(DbKey.BarcodeFormatID a, DbKey.BarcodeFormatID b) { return !(a == b); }
            /// <summary>
            /// A boxed long larger than int range can never equal this key, since the wrapped int
            /// widened to long is always within int range.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (this.m_val == (int)obj);
                if (obj is Int64)
                    return (this.m_val == ((long)obj));
                return obj is DbKey.BarcodeFormatID && this.m_val == ((DbKey.BarcodeFormatID)obj).m_val;
            }
            public bool Equals(Int32 p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return m_val == p;
            }
            public override int GetHashCode() { return m_val.GetHashCode(); }
            #endregion

            #region Properties
            /// <summary>
            /// Zero means unset; any nonzero int is Valid.
            /// </summary>
            public bool Valid { get { return (!(0.Equals(this.m_val))); } }
            #endregion

            public override string ToString()
            {
                return this.m_val.ToString();
            }

            /// <summary>
            /// Returns the stored int for callers expecting an Int32.
            /// </summary>
            static public implicit operator Int32(DbKey.BarcodeFormatID p)
            {
                return p.m_val;
            }

            public int Value { get { return this.m_val; } }
        }
        #endregion
        #region Inner Class : BarcodeFormatSetID
        /// <summary>
        /// Int-backed key following the shared pattern.
        /// </summary>
        public struct BarcodeFormatSetID : System.Xml.Serialization.IXmlSerializable
        {
            private int m_val;
            public BarcodeFormatSetID(DbKey.BarcodeFormatSetID p) { this.m_val = p.m_val; }
            /// <summary>
            /// Raw-int constructor, visible inside the assembly only.
            /// </summary>
            internal BarcodeFormatSetID(Int32 val) { this.m_val = val; }
            public DbKey.BarcodeFormatSetID Copy() { return new DbKey.BarcodeFormatSetID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Text "0" parses to a key that is not Valid.
                Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                this.m_val = val;
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            #region operator and method overrides
            /// <summary>
            /// Equality depends only on the wrapped int.
            /// </summary>
            static public bool operator ==(DbKey.BarcodeFormatSetID a, DbKey.BarcodeFormatSetID b) { return (a.m_val.Equals(b.m_val)); }
            static public bool operator !=(DbKey.BarcodeFormatSetID a, DbKey.BarcodeFormatSetID b) { return !(a == b); }
            /// <summary>
            /// Boxed int, boxed long and same-type keys are the only inputs that can compare equal.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (this.m_val == (int)obj);
                if (obj is Int64)
                    return (this.m_val == ((long)obj));
                return obj is DbKey.BarcodeFormatSetID && this.m_val == ((DbKey.BarcodeFormatSetID)obj).m_val;
            }
            public bool Equals(Int32 p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return m_val == p;
            }
            public override int GetHashCode() { return m_val.GetHashCode(); }
            #endregion

            #region Properties
            /// <summary>
            /// Zero fails, everything else passes.
            /// </summary>
            public bool Valid { get { return (!(0.Equals(this.m_val))); } }
            #endregion

            public override string ToString()
            {
                return this.m_val.ToString();
            }

            /// <summary>
            /// No cast is needed to use this key as an int.
            /// </summary>
            static public implicit operator Int32(DbKey.BarcodeFormatSetID p)
            {
                return p.m_val;
            }

            public int Value { get { return this.m_val; } }
        }
        #endregion
        #region Inner Class : BarcodeID
        /// <summary>
        /// Long-backed key following the shared pattern.
        /// </summary>
        public struct BarcodeID : System.Xml.Serialization.IXmlSerializable
        {
            long m_val;
            public BarcodeID(DbKey.BarcodeID p) { m_val = p.m_val; }
            /// <summary>
            /// Takes a raw Int64 with no validation, so even 0 is accepted and yields an invalid
            /// key.
            /// </summary>
            internal BarcodeID(Int64 val) { m_val = val; }

            public DbKey.BarcodeID Copy() { return new DbKey.BarcodeID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Parses the element text as a 64-bit number, accepting ids above int range such
                // as 3000000000.
                Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                this.m_val = val;
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            #region operator and method overrides
            /// <summary>
            /// Compares the full 64-bit values.
            /// </summary>
            static public bool operator ==(DbKey.BarcodeID a, DbKey.BarcodeID b) { return (a.m_val.Equals(b.m_val)); }
            static public bool operator !=(DbKey.BarcodeID a, DbKey.BarcodeID b) { return !(a == b); }
            /// <summary>
            /// Example: key 8 equals (object)8 and (object)8L; a BarcodeFormatID holding 8 does not
            /// equal it.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (this.m_val == (int)obj);
                if (obj is Int64)
                    return (this.m_val == ((long)obj));
                return obj is DbKey.BarcodeID && this.m_val == ((DbKey.BarcodeID)obj).m_val;
            }
            public bool Equals(Int64 p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return m_val == p;
            }
            /// <summary>
            /// long hash of the stored number, matching equality.
            /// </summary>
            public override int GetHashCode() { return m_val.GetHashCode(); }
            #endregion

            #region Properties
            /// <summary>
            /// Default BarcodeID reports false because its field is zero.
            /// </summary>
            public bool Valid { get { return (!(0L.Equals(m_val))); } }
            #endregion

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Returns the full 64-bit number.
            /// </summary>
            static public implicit operator Int64(DbKey.BarcodeID p)
            {
                return p.m_val;
            }

            public long Value {get { return m_val; }}
        }
        #endregion
        #region Inner Class : CashierID
        /// <summary>
        /// Int-backed key following the shared pattern.
        /// </summary>
        public struct CashierID : System.Xml.Serialization.IXmlSerializable
        {
            private int m_val;
            public CashierID(DbKey.CashierID p) { this.m_val = p.m_val; }
            /// <summary>
            /// Raw Int32 constructor, internal to the assembly.
            /// </summary>
            internal CashierID(Int32 val) { this.m_val = val; }
            public DbKey.CashierID Copy() { return new DbKey.CashierID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Leaves m_val untouched if the element text does not parse as an int.
                Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                this.m_val = val;
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            #region operator and method overrides
            /// <summary>
            /// Two CashierID values holding the same int are equal.
            /// </summary>
            static public bool operator ==(DbKey.CashierID a, DbKey.CashierID b) { return (a.m_val.Equals(b.m_val)); }
            static public bool operator !=(DbKey.CashierID a, DbKey.CashierID b) { return !(a == b); }
            /// <summary>
            /// Equality against raw numbers works only when they are boxed as int or long.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (this.m_val == (int)obj);
                if (obj is Int64)
                    return (this.m_val == ((long)obj));
                return obj is DbKey.CashierID && this.m_val == ((DbKey.CashierID)obj).m_val;
            }
            public bool Equals(Int32 p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return m_val == p;
            }
            public override int GetHashCode() { return m_val.GetHashCode(); }
            #endregion

            #region Properties
            /// <summary>
            /// A CashierID of 0 is treated as unset.
            /// </summary>
            public bool Valid { get { return (!(0.Equals(this.m_val))); } }
            #endregion

            public override string ToString()
            {
                return this.m_val.ToString();
            }

            /// <summary>
            /// Converts to the underlying int without checking Valid.
            /// </summary>
            static public implicit operator Int32(DbKey.CashierID p)
            {
                return p.m_val;
            }

            public int Value { get { return this.m_val; } }
        }
        #endregion
        #region Inner Class : ChangeSetID
        /// <summary>
        /// Int-backed key following the shared pattern.
        /// </summary>
        public struct ChangeSetID : System.Xml.Serialization.IXmlSerializable
        {
            private int m_val;
            public ChangeSetID(DbKey.ChangeSetID p) { this.m_val = p.m_val; }
            /// <summary>
            /// Internal constructor taking the raw Int32.
            /// </summary>
            internal ChangeSetID(Int32 val) { this.m_val = val; }
            public DbKey.ChangeSetID Copy() { return new DbKey.ChangeSetID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Convert.ToInt32 on the element text; empty text throws FormatException.
                Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                this.m_val = val;
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            #region operator and method overrides
            /// <summary>
            /// Value equality over the wrapped ints.
            /// </summary>
            static public bool operator ==(DbKey.ChangeSetID a, DbKey.ChangeSetID b) { return (a.m_val.Equals(b.m_val)); }
            static public bool operator !=(DbKey.ChangeSetID a, DbKey.ChangeSetID b) { return !(a == b); }
            /// <summary>
            /// A ChangeSetTimetableID with the same number is not equal, because the final type
            /// test requires ChangeSetID.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (this.m_val == (int)obj);
                if (obj is Int64)
                    return (this.m_val == ((long)obj));
                return obj is DbKey.ChangeSetID && this.m_val == ((DbKey.ChangeSetID)obj).m_val;
            }
            public bool Equals(Int32 p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return m_val == p;
            }
            public override int GetHashCode() { return m_val.GetHashCode(); }
            #endregion

            #region Properties
            /// <summary>
            /// Zero is invalid; all other ints are valid.
            /// </summary>
            public bool Valid { get { return (!(0.Equals(this.m_val))); } }
            #endregion

            public override string ToString()
            {
                return this.m_val.ToString();
            }

            /// <summary>
            /// Implicit conversion to the raw Int32.
            /// </summary>
            static public implicit operator Int32(DbKey.ChangeSetID p)
            {
                return p.m_val;
            }

            public int Value { get { return this.m_val; } }
        }
        #endregion
        #region Inner Class : ChangeSetTimetableID
        /// <summary>
        /// Long-backed key following the shared pattern.
        /// </summary>
        public struct ChangeSetTimetableID : System.Xml.Serialization.IXmlSerializable
        {
            long m_val;
            public ChangeSetTimetableID(DbKey.ChangeSetTimetableID p) { m_val = p.m_val; }
            /// <summary>
            /// Internal raw-Int64 constructor.
            /// </summary>
            internal ChangeSetTimetableID(Int64 val) { m_val = val; }

            public DbKey.ChangeSetTimetableID Copy() { return new DbKey.ChangeSetTimetableID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Parses 64-bit text; values outside the long range throw before assignment.
                Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                this.m_val = val;
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            #region operator and method overrides
            /// <summary>
            /// Compares the 64-bit values of two keys of this type.
            /// </summary>
            static public bool operator ==(DbKey.ChangeSetTimetableID a, DbKey.ChangeSetTimetableID b) { return (a.m_val.Equals(b.m_val)); }
            static public bool operator !=(DbKey.ChangeSetTimetableID a, DbKey.ChangeSetTimetableID b) { return !(a == b); }
            /// <summary>
            /// A boxed int or long compares numerically; other types compare unequal.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                    return (this.m_val == (int)obj);
                if (obj is Int64)
                    return (this.m_val == ((long)obj));
                return obj is DbKey.ChangeSetTimetableID && this.m_val == ((DbKey.ChangeSetTimetableID)obj).m_val;
            }
            public bool Equals(Int64 p)
            {
                if ((object)p == null)
                {
                    return false;
                }
                return m_val == p;
            }
            /// <summary>
            /// Uses long.GetHashCode, consistent with ==.
            /// </summary>
            public override int GetHashCode() { return m_val.GetHashCode(); }
            #endregion

            #region Properties
            /// <summary>
            /// Only zero yields false.
            /// </summary>
            public bool Valid { get { return (!(0L.Equals(m_val))); } }
            #endregion

            public override string ToString()
            {
                return m_val.ToString();
            }

            /// <summary>
            /// Returns the wrapped long.
            /// </summary>
            static public implicit operator Int64(DbKey.ChangeSetTimetableID p)
            {
                return p.m_val;
            }

            public long Value {get { return m_val; }}
        }
        #endregion
    }
}
