/*
 * Defines small key types nested in DbKey. Each wraps one private int or long record identifier
 * and gives that kind of identifier its own type. Every complete key works the same way: XML
 * serialization reads and writes the number as the bare text of an element, equality and hashing
 * go by the wrapped number, and Valid reports whether the number is non-zero. Keys are built from
 * a raw number only through the internal constructor, so code outside the assembly gets them by
 * default construction, by copying, or through ReadXml.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public partial struct DbKey
    {
        //LanguageInformationTextID------------------------------------------------
        public struct LanguageInformationTextID : IXmlSerializable
        {
            /// <summary>
            /// The single wrapped value. A default-constructed key holds 0, which Valid treats as
            /// not set.
            /// </summary>
            private int m_val;
            /// <summary>
            /// Copies the value from an existing key. Because the struct holds only this one field,
            /// the result is indistinguishable from plain assignment.
            /// </summary>
            public LanguageInformationTextID(LanguageInformationTextID p)
            {
                m_val = p.m_val;
            }
            /// <summary>
            /// The only way to wrap a raw int. It is internal, so code outside the assembly cannot
            /// turn an arbitrary number into this key.
            /// </summary>
            internal LanguageInformationTextID(int val)
            {
                m_val = val;
            }
            /// <summary>
            /// Returns a new key holding the same number, built through the copy constructor.
            /// </summary>
            public LanguageInformationTextID Copy()
            {
                return new LanguageInformationTextID(this);
            }
            /// <summary>
            /// Returning null is the usual IXmlSerializable pattern when no schema is supplied.
            /// </summary>
            public XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// Replaces the value with the integer parsed from the current element's text.
            /// ReadElementContentAs consumes the element through its end tag, so the reader ends up
            /// positioned after it.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                // Parsing into a local first means that if Convert.ToInt32 throws, m_val keeps its
                // old value. Non-numeric text throws FormatException, and a number outside the int
                // range, such as 3000000000, throws OverflowException.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            /// <summary>
            /// Writes only the digits, for example 42 becomes the text 42. The serializer that
            /// calls this writes the surrounding element, so ReadXml can read the value straight
            /// back.
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            /// <summary>
            /// Two keys are equal exactly when their wrapped ints are equal. For example, keys
            /// holding 7 and 7 compare equal, while keys holding 7 and 8 do not.
            /// </summary>
            public static Boolean operator ==(LanguageInformationTextID a, LanguageInformationTextID b)
            {
                return a.m_val.Equals(b.m_val);
            }
            public static Boolean operator !=(LanguageInformationTextID a, LanguageInformationTextID b)
            {
                return !(a == b);
            }
            /// <summary>
            /// Accepts a boxed int, a boxed long or another key of this type. Anything else,
            /// including null, yields false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                {
                    return m_val.Equals((int)obj);
                }
                // The int value is widened to long before comparing, so a key holding 5 equals a
                // boxed 5L. No long outside the int range can ever match.
                if (obj is long)
                {
                    return m_val == (long)obj;
                }
                // The type test fails for null and for keys of other types, even when they wrap
                // the same number.
                return (obj is LanguageInformationTextID) && m_val.Equals(((LanguageInformationTextID)obj).m_val);
            }
            /// <summary>
            /// Compares against a raw int without boxing. The result agrees with Equals(object)
            /// when that method is given the same number boxed.
            /// </summary>
            public Boolean Equals(int p)
            {
                if ((Object)p == null)
                {
                    return false;
                }
                return m_val.Equals(p);
            }

            /// <summary>
            /// Uses the int's own hash, so equal keys hash alike. That holds when keys are used in
            /// dictionaries or hash sets.
            /// </summary>
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// True for any non-zero value, including negatives. For example, -1 is Valid, while
            /// default(LanguageInformationTextID) holds 0 and is not.
            /// </summary>
            public Boolean Valid
            {
                get 
                {
                    return !((int)0).Equals(m_val);
                }
            }
            public override string ToString()
            {
                return m_val.ToString();
            }
            /// <summary>
            /// Lets a key be passed wherever an int is expected. There is no conversion the other
            /// way, so an int cannot silently become a key.
            /// </summary>
            public static implicit operator int(LanguageInformationTextID p)
            {
                return p.m_val;
            }
            /// <summary>
            /// Read-only access to the wrapped int, giving the same number as the implicit
            /// conversion.
            /// </summary>
            public int Value { get { return m_val; } }
        };//------------------------

        //LocaleInfoID------------------------------------------------
        public struct LocaleInfoID : IXmlSerializable
        {
            /// <summary>
            /// Wrapped int for a LocaleInfoID. It is 0 until set by the internal constructor, a
            /// copy or ReadXml.
            /// </summary>
            private int m_val;
            public LocaleInfoID(LocaleInfoID p)
            {
                m_val = p.m_val;
            }
            /// <summary>
            /// Internal, so only the assembly's own code can wrap a raw number as a LocaleInfoID.
            /// </summary>
            internal LocaleInfoID(int val)
            {
                m_val = val;
            }
            public LocaleInfoID Copy()
            {
                return new LocaleInfoID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// Parses the element text with Convert.ToInt32. A failed parse throws before m_val is
            /// touched, leaving the key unchanged.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            /// <summary>
            /// Emits only the number as text. The caller supplies the element around it.
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            public static Boolean operator ==(LocaleInfoID a, LocaleInfoID b)
            {
                return a.m_val.Equals(b.m_val);
            }
            public static Boolean operator !=(LocaleInfoID a, LocaleInfoID b)
            {
                return !(a == b);
            }
            /// <summary>
            /// A LocaleInfoID holding 12 equals a boxed 12, a boxed 12L, or another LocaleInfoID
            /// holding 12. It does not equal a key of a different nested type that also holds 12.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                {
                    return m_val.Equals((int)obj);
                }
                if (obj is long)
                {
                    return m_val == (long)obj;
                }
                return (obj is LocaleInfoID) && m_val.Equals(((LocaleInfoID)obj).m_val);
            }
            public Boolean Equals(int p)
            {
                if ((Object)p == null)
                {
                    return false;
                }
                return m_val.Equals(p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Zero means not set; any other value, negative or positive, counts as Valid.
            /// </summary>
            public Boolean Valid
            {
                get 
                {
                    return !((int)0).Equals(m_val);
                }
            }
            public override string ToString()
            {
                return m_val.ToString();
            }
            /// <summary>
            /// Implicit widening to int means a LocaleInfoID can be used directly as an int
            /// argument or index.
            /// </summary>
            public static implicit operator int(LocaleInfoID p)
            {
                return p.m_val;
            }
            public int Value { get { return m_val; } }
        };//------------------------

        //LoyaltyConfigID------------------------------------------------
        public struct LoyaltyConfigID : IXmlSerializable
        {
            /// <summary>
            /// LoyaltyConfigID wraps a long rather than an int, so its range and its parsing differ
            /// from the int-backed keys above.
            /// </summary>
            private long m_val;
            public LoyaltyConfigID(LoyaltyConfigID p)
            {
                m_val = p.m_val;
            }
            /// <summary>
            /// Internal constructor taking a long; callers outside the assembly cannot create a key
            /// from a raw number.
            /// </summary>
            internal LoyaltyConfigID(long val)
            {
                m_val = val;
            }
            public LoyaltyConfigID Copy()
            {
                return new LoyaltyConfigID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// Uses Convert.ToInt64, so values up to long.MaxValue parse. Text such as 3000000000
            /// is accepted here, although it would overflow an int-backed key.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            public static Boolean operator ==(LoyaltyConfigID a, LoyaltyConfigID b)
            {
                return a.m_val.Equals(b.m_val);
            }
            public static Boolean operator !=(LoyaltyConfigID a, LoyaltyConfigID b)
            {
                return !(a == b);
            }
            /// <summary>
            /// For a boxed int, the unboxed value converts implicitly to long and the numeric
            /// overload of Equals is chosen. As a result, a key holding 9 equals a boxed 9 as well
            /// as a boxed 9L.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                {
                    return m_val.Equals((int)obj);
                }
                if (obj is long)
                {
                    return m_val.Equals((long)obj);
                }
                return (obj is LoyaltyConfigID) && m_val.Equals(((LoyaltyConfigID)obj).m_val);
            }
            /// <summary>
            /// Takes a long, so an int argument widens implicitly. Equals(9) and Equals(9L) both
            /// compare numerically against the wrapped value.
            /// </summary>
            public Boolean Equals(long p)
            {
                if ((Object)p == null)
                {
                    return false;
                }
                return m_val.Equals(p);
            }

            /// <summary>
            /// Hash taken from the wrapped long, consistent with the == operator and Equals.
            /// </summary>
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Compared as a long zero; any non-zero long, including long.MinValue, is Valid.
            /// </summary>
            public Boolean Valid
            {
                get 
                {
                    return !((long)0).Equals(m_val);
                }
            }
            public override string ToString()
            {
                return m_val.ToString();
            }
            /// <summary>
            /// Converts implicitly to long, not int. Assigning a LoyaltyConfigID to an int
            /// therefore needs an explicit cast of the long.
            /// </summary>
            public static implicit operator long(LoyaltyConfigID p)
            {
                return p.m_val;
            }
            public long Value { get { return m_val; } }
        };//------------------------

        //MacroID------------------------------------------------
        public struct MacroID : IXmlSerializable
        {
            /// <summary>
            /// Wrapped int for a MacroID. The default value of 0 is treated as not set.
            /// </summary>
            private int m_val;
            public MacroID(MacroID p)
            {
                m_val = p.m_val;
            }
            /// <summary>
            /// Internal, so MacroID values from outside the assembly come only from copies, the
            /// default, or XML reading.
            /// </summary>
            internal MacroID(int val)
            {
                m_val = val;
            }
            public MacroID Copy()
            {
                return new MacroID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// A MacroID element whose text is 15 gives m_val 15. A parse error propagates to the
            /// serializer and leaves m_val as it was.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            public static Boolean operator ==(MacroID a, MacroID b)
            {
                return a.m_val.Equals(b.m_val);
            }
            public static Boolean operator !=(MacroID a, MacroID b)
            {
                return !(a == b);
            }
            /// <summary>
            /// Boxed int and boxed long arguments are compared numerically, and a boxed long is
            /// compared after widening the int. Other MacroID instances are compared by value.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                {
                    return m_val.Equals((int)obj);
                }
                if (obj is long)
                {
                    return m_val == (long)obj;
                }
                return (obj is MacroID) && m_val.Equals(((MacroID)obj).m_val);
            }
            public Boolean Equals(int p)
            {
                if ((Object)p == null)
                {
                    return false;
                }
                return m_val.Equals(p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// A MacroID is Valid whenever its number is not 0.
            /// </summary>
            public Boolean Valid
            {
                get 
                {
                    return !((int)0).Equals(m_val);
                }
            }
            public override string ToString()
            {
                return m_val.ToString();
            }
            /// <summary>
            /// Exposes the MacroID as its raw int with no cast needed.
            /// </summary>
            public static implicit operator int(MacroID p)
            {
                return p.m_val;
            }
            public int Value { get { return m_val; } }
        };//------------------------

        //MacroStepID------------------------------------------------
        public struct MacroStepID : IXmlSerializable
        {
            /// <summary>
            /// Wrapped int for a MacroStepID, with the same zero-means-unset rule as the keys
            /// above.
            /// </summary>
            private int m_val;
            public MacroStepID(MacroStepID p)
            {
                m_val = p.m_val;
            }
            /// <summary>
            /// Internal wrap of a raw int, unavailable outside the assembly.
            /// </summary>
            internal MacroStepID(int val)
            {
                m_val = val;
            }
            public MacroStepID Copy()
            {
                return new MacroStepID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// Text of the current element is parsed as an int. Values beyond the int range throw
            /// OverflowException instead of wrapping around.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            public static Boolean operator ==(MacroStepID a, MacroStepID b)
            {
                return a.m_val.Equals(b.m_val);
            }
            public static Boolean operator !=(MacroStepID a, MacroStepID b)
            {
                return !(a == b);
            }
            /// <summary>
            /// A MacroStepID holding 3 is equal to a boxed 3, a boxed 3L, or a MacroStepID holding
            /// 3. It is not equal to a MacroID holding 3, because the type test in the last line
            /// rejects it.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                {
                    return m_val.Equals((int)obj);
                }
                if (obj is long)
                {
                    return m_val == (long)obj;
                }
                return (obj is MacroStepID) && m_val.Equals(((MacroStepID)obj).m_val);
            }
            public Boolean Equals(int p)
            {
                if ((Object)p == null)
                {
                    return false;
                }
                return m_val.Equals(p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Valid is false only for 0, so a freshly declared MacroStepID field reads as not set.
            /// </summary>
            public Boolean Valid
            {
                get 
                {
                    return !((int)0).Equals(m_val);
                }
            }
            public override string ToString()
            {
                return m_val.ToString();
            }
            /// <summary>
            /// Implicit conversion to int, allowing arithmetic or comparison against plain ints.
            /// </summary>
            public static implicit operator int(MacroStepID p)
            {
                return p.m_val;
            }
            public int Value { get { return m_val; } }
        };//------------------------

        //MainMenuLvlID------------------------------------------------
        public struct MainMenuLvlID : IXmlSerializable
        {
            /// <summary>
            /// Wrapped int for a MainMenuLvlID.
            /// </summary>
            private int m_val;
            public MainMenuLvlID(MainMenuLvlID p)
            {
                m_val = p.m_val;
            }
            /// <summary>
            /// Internal constructor; external code cannot build a MainMenuLvlID from a number.
            /// </summary>
            internal MainMenuLvlID(int val)
            {
                m_val = val;
            }
            public MainMenuLvlID Copy()
            {
                return new MainMenuLvlID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// Reads the whole element and parses its text. The reader is left after the end tag,
            /// ready for the next sibling.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            /// <summary>
            /// Writes the value's digits as element text, matching what ReadXml parses.
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            public static Boolean operator ==(MainMenuLvlID a, MainMenuLvlID b)
            {
                return a.m_val.Equals(b.m_val);
            }
            public static Boolean operator !=(MainMenuLvlID a, MainMenuLvlID b)
            {
                return !(a == b);
            }
            /// <summary>
            /// Numeric comparison against a boxed int or a widened boxed long, otherwise by-value
            /// comparison with another MainMenuLvlID.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                {
                    return m_val.Equals((int)obj);
                }
                if (obj is long)
                {
                    return m_val == (long)obj;
                }
                return (obj is MainMenuLvlID) && m_val.Equals(((MainMenuLvlID)obj).m_val);
            }
            public Boolean Equals(int p)
            {
                if ((Object)p == null)
                {
                    return false;
                }
                return m_val.Equals(p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Non-zero means Valid; 0 is the unset default.
            /// </summary>
            public Boolean Valid
            {
                get 
                {
                    return !((int)0).Equals(m_val);
                }
            }
            public override string ToString()
            {
                return m_val.ToString();
            }
            /// <summary>
            /// Lets a MainMenuLvlID be used where an int is expected.
            /// </summary>
            public static implicit operator int(MainMenuLvlID p)
            {
                return p.m_val;
            }
            public int Value { get { return m_val; } }
        };//------------------------

        //MajGrpID------------------------------------------------
        public struct MajGrpID : IXmlSerializable
        {
            /// <summary>
            /// Wrapped int for a MajGrpID.
            /// </summary>
            private int m_val;
            public MajGrpID(MajGrpID p)
            {
                m_val = p.m_val;
            }
            /// <summary>
            /// Internal construction from a raw int.
            /// </summary>
            internal MajGrpID(int val)
            {
                m_val = val;
            }
            public MajGrpID Copy()
            {
                return new MajGrpID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// Parses the element text into an int before storing it, so a bad value does not
            /// overwrite the current one.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            public static Boolean operator ==(MajGrpID a, MajGrpID b)
            {
                return a.m_val.Equals(b.m_val);
            }
            public static Boolean operator !=(MajGrpID a, MajGrpID b)
            {
                return !(a == b);
            }
            /// <summary>
            /// A MajGrpID holding 20 equals boxed 20 and boxed 20L. For boxed 4294967316L, the int
            /// is widened before comparing, so there is no match even though the low 32 bits are
            /// 20.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                {
                    return m_val.Equals((int)obj);
                }
                if (obj is long)
                {
                    return m_val == (long)obj;
                }
                return (obj is MajGrpID) && m_val.Equals(((MajGrpID)obj).m_val);
            }
            public Boolean Equals(int p)
            {
                if ((Object)p == null)
                {
                    return false;
                }
                return m_val.Equals(p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Zero is the only value that is not Valid.
            /// </summary>
            public Boolean Valid
            {
                get 
                {
                    return !((int)0).Equals(m_val);
                }
            }
            public override string ToString()
            {
                return m_val.ToString();
            }
            /// <summary>
            /// Implicit conversion exposing the raw int.
            /// </summary>
            public static implicit operator int(MajGrpID p)
            {
                return p.m_val;
            }
            public int Value { get { return m_val; } }
        };//------------------------

        //MediaDataID------------------------------------------------
        public struct MediaDataID : IXmlSerializable
        {
            /// <summary>
            /// Wrapped int for a MediaDataID.
            /// </summary>
            private int m_val;
            public MediaDataID(MediaDataID p)
            {
                m_val = p.m_val;
            }
            /// <summary>
            /// Internal constructor; only code inside the assembly can wrap a number.
            /// </summary>
            internal MediaDataID(int val)
            {
                m_val = val;
            }
            public MediaDataID Copy()
            {
                return new MediaDataID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// Converts the element's text to an int, throwing FormatException or OverflowException
            /// on text that does not fit.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            public static Boolean operator ==(MediaDataID a, MediaDataID b)
            {
                return a.m_val.Equals(b.m_val);
            }
            public static Boolean operator !=(MediaDataID a, MediaDataID b)
            {
                return !(a == b);
            }
            /// <summary>
            /// Equality with boxed int, boxed long or another MediaDataID, always by number.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                {
                    return m_val.Equals((int)obj);
                }
                if (obj is long)
                {
                    return m_val == (long)obj;
                }
                return (obj is MediaDataID) && m_val.Equals(((MediaDataID)obj).m_val);
            }
            public Boolean Equals(int p)
            {
                if ((Object)p == null)
                {
                    return false;
                }
                return m_val.Equals(p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// True for every value except 0.
            /// </summary>
            public Boolean Valid
            {
                get 
                {
                    return !((int)0).Equals(m_val);
                }
            }
            public override string ToString()
            {
                return m_val.ToString();
            }
            /// <summary>
            /// Implicit int view of the key.
            /// </summary>
            public static implicit operator int(MediaDataID p)
            {
                return p.m_val;
            }
            public int Value { get { return m_val; } }
        };//------------------------

        //MediaID------------------------------------------------
        public struct MediaID : IXmlSerializable
        {
            /// <summary>
            /// Wrapped int for a MediaID, a separate type from MediaDataID even though both wrap an
            /// int.
            /// </summary>
            private int m_val;
            public MediaID(MediaID p)
            {
                m_val = p.m_val;
            }
            /// <summary>
            /// Internal constructor, so MediaID values are minted only inside the assembly.
            /// </summary>
            internal MediaID(int val)
            {
                m_val = val;
            }
            public MediaID Copy()
            {
                return new MediaID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// Parses the current element's text as the new int value.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            public static Boolean operator ==(MediaID a, MediaID b)
            {
                return a.m_val.Equals(b.m_val);
            }
            public static Boolean operator !=(MediaID a, MediaID b)
            {
                return !(a == b);
            }
            /// <summary>
            /// A MediaID equals a MediaDataID holding the same number only if both are first
            /// converted to int. Equals itself rejects the other type.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                {
                    return m_val.Equals((int)obj);
                }
                if (obj is long)
                {
                    return m_val == (long)obj;
                }
                return (obj is MediaID) && m_val.Equals(((MediaID)obj).m_val);
            }
            public Boolean Equals(int p)
            {
                if ((Object)p == null)
                {
                    return false;
                }
                return m_val.Equals(p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Valid unless the wrapped int is 0.
            /// </summary>
            public Boolean Valid
            {
                get 
                {
                    return !((int)0).Equals(m_val);
                }
            }
            public override string ToString()
            {
                return m_val.ToString();
            }
            /// <summary>
            /// Implicit conversion, so a MediaID can be compared to an int with the int ==
            /// operator.
            /// </summary>
            public static implicit operator int(MediaID p)
            {
                return p.m_val;
            }
            public int Value { get { return m_val; } }
        };//------------------------

        //MenuItemClassID------------------------------------------------
        public struct MenuItemClassID : IXmlSerializable
        {
            /// <summary>
            /// Wrapped int for a MenuItemClassID.
            /// </summary>
            private int m_val;
            public MenuItemClassID(MenuItemClassID p)
            {
                m_val = p.m_val;
            }
            /// <summary>
            /// Internal wrap of a raw int.
            /// </summary>
            internal MenuItemClassID(int val)
            {
                m_val = val;
            }
            public MenuItemClassID Copy()
            {
                return new MenuItemClassID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// The element text becomes the new value. A parse failure leaves the previous value in
            /// place because assignment happens only after a successful conversion.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            public static Boolean operator ==(MenuItemClassID a, MenuItemClassID b)
            {
                return a.m_val.Equals(b.m_val);
            }
            public static Boolean operator !=(MenuItemClassID a, MenuItemClassID b)
            {
                return !(a == b);
            }
            /// <summary>
            /// Compares by number with boxed ints, boxed longs and other MenuItemClassID values.
            /// Null and other types give false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                {
                    return m_val.Equals((int)obj);
                }
                if (obj is long)
                {
                    return m_val == (long)obj;
                }
                return (obj is MenuItemClassID) && m_val.Equals(((MenuItemClassID)obj).m_val);
            }
            public Boolean Equals(int p)
            {
                if ((Object)p == null)
                {
                    return false;
                }
                return m_val.Equals(p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Zero marks an unset MenuItemClassID.
            /// </summary>
            public Boolean Valid
            {
                get 
                {
                    return !((int)0).Equals(m_val);
                }
            }
            public override string ToString()
            {
                return m_val.ToString();
            }
            /// <summary>
            /// Implicit int conversion for use as a plain number.
            /// </summary>
            public static implicit operator int(MenuItemClassID p)
            {
                return p.m_val;
            }
            public int Value { get { return m_val; } }
        };//------------------------

        //MenuItemComponentID------------------------------------------------
        public struct MenuItemComponentID : IXmlSerializable
        {
            /// <summary>
            /// MenuItemComponentID is long-backed, like LoyaltyConfigID.
            /// </summary>
            private long m_val;
            public MenuItemComponentID(MenuItemComponentID p)
            {
                m_val = p.m_val;
            }
            /// <summary>
            /// Internal constructor taking a long.
            /// </summary>
            internal MenuItemComponentID(long val)
            {
                m_val = val;
            }
            public MenuItemComponentID Copy()
            {
                return new MenuItemComponentID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// Convert.ToInt64 parses the element text, accepting the full long range.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            public static Boolean operator ==(MenuItemComponentID a, MenuItemComponentID b)
            {
                return a.m_val.Equals(b.m_val);
            }
            public static Boolean operator !=(MenuItemComponentID a, MenuItemComponentID b)
            {
                return !(a == b);
            }
            /// <summary>
            /// A boxed int is widened to long through the numeric Equals overload. A component key
            /// holding 100 therefore equals both boxed 100 and boxed 100L.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                {
                    return m_val.Equals((int)obj);
                }
                if (obj is long)
                {
                    return m_val.Equals((long)obj);
                }
                return (obj is MenuItemComponentID) && m_val.Equals(((MenuItemComponentID)obj).m_val);
            }
            /// <summary>
            /// A long parameter; int arguments widen implicitly before the comparison.
            /// </summary>
            public Boolean Equals(long p)
            {
                if ((Object)p == null)
                {
                    return false;
                }
                return m_val.Equals(p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Zero as a long is the unset value; every other long is Valid.
            /// </summary>
            public Boolean Valid
            {
                get 
                {
                    return !((long)0).Equals(m_val);
                }
            }
            public override string ToString()
            {
                return m_val.ToString();
            }
            /// <summary>
            /// Converts to long, so narrowing to int needs an explicit cast by the caller.
            /// </summary>
            public static implicit operator long(MenuItemComponentID p)
            {
                return p.m_val;
            }
            public long Value { get { return m_val; } }
        };//------------------------

        //MenuItemDefaultCondID------------------------------------------------
        public struct MenuItemDefaultCondID : IXmlSerializable
        {
            /// <summary>
            /// Long-backed value for a MenuItemDefaultCondID.
            /// </summary>
            private long m_val;
            public MenuItemDefaultCondID(MenuItemDefaultCondID p)
            {
                m_val = p.m_val;
            }
            /// <summary>
            /// Internal construction from a long.
            /// </summary>
            internal MenuItemDefaultCondID(long val)
            {
                m_val = val;
            }
            public MenuItemDefaultCondID Copy()
            {
                return new MenuItemDefaultCondID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// Reads and parses the element text as a 64-bit integer.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            /// <summary>
            /// Writes the long's digits as element text, for example 5000000000.
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            public static Boolean operator ==(MenuItemDefaultCondID a, MenuItemDefaultCondID b)
            {
                return a.m_val.Equals(b.m_val);
            }
            public static Boolean operator !=(MenuItemDefaultCondID a, MenuItemDefaultCondID b)
            {
                return !(a == b);
            }
            /// <summary>
            /// Numeric equality with a boxed int or long, or by-value equality with another
            /// MenuItemDefaultCondID.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                {
                    return m_val.Equals((int)obj);
                }
                if (obj is long)
                {
                    return m_val.Equals((long)obj);
                }
                return (obj is MenuItemDefaultCondID) && m_val.Equals(((MenuItemDefaultCondID)obj).m_val);
            }
            public Boolean Equals(long p)
            {
                if ((Object)p == null)
                {
                    return false;
                }
                return m_val.Equals(p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Any non-zero long counts as Valid.
            /// </summary>
            public Boolean Valid
            {
                get 
                {
                    return !((long)0).Equals(m_val);
                }
            }
            public override string ToString()
            {
                return m_val.ToString();
            }
            /// <summary>
            /// Implicit conversion to the raw long.
            /// </summary>
            public static implicit operator long(MenuItemDefaultCondID p)
            {
                return p.m_val;
            }
            public long Value { get { return m_val; } }
        };//------------------------

        //MenuItemDefID------------------------------------------------
        public struct MenuItemDefID : IXmlSerializable
        {
            /// <summary>
            /// Long-backed value for a MenuItemDefID.
            /// </summary>
            private long m_val;
            public MenuItemDefID(MenuItemDefID p)
            {
                m_val = p.m_val;
            }
            /// <summary>
            /// Internal constructor; outside code cannot mint a MenuItemDefID from a number.
            /// </summary>
            internal MenuItemDefID(long val)
            {
                m_val = val;
            }
            public MenuItemDefID Copy()
            {
                return new MenuItemDefID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// The whole element is consumed, and its text is converted with Convert.ToInt64.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            public static Boolean operator ==(MenuItemDefID a, MenuItemDefID b)
            {
                return a.m_val.Equals(b.m_val);
            }
            public static Boolean operator !=(MenuItemDefID a, MenuItemDefID b)
            {
                return !(a == b);
            }
            /// <summary>
            /// A MenuItemDefID holding 7 equals boxed 7, boxed 7L, and another MenuItemDefID
            /// holding 7. It does not equal a MenuItemDtlID holding 7.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                {
                    return m_val.Equals((int)obj);
                }
                if (obj is long)
                {
                    return m_val.Equals((long)obj);
                }
                return (obj is MenuItemDefID) && m_val.Equals(((MenuItemDefID)obj).m_val);
            }
            public Boolean Equals(long p)
            {
                if ((Object)p == null)
                {
                    return false;
                }
                return m_val.Equals(p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Valid is false only for 0.
            /// </summary>
            public Boolean Valid
            {
                get 
                {
                    return !((long)0).Equals(m_val);
                }
            }
            public override string ToString()
            {
                return m_val.ToString();
            }
            /// <summary>
            /// Implicit long conversion of the key.
            /// </summary>
            public static implicit operator long(MenuItemDefID p)
            {
                return p.m_val;
            }
            public long Value { get { return m_val; } }
        };//------------------------

        //MenuItemDtlID------------------------------------------------
        public struct MenuItemDtlID : IXmlSerializable
        {
            /// <summary>
            /// Long-backed value for a MenuItemDtlID.
            /// </summary>
            private long m_val;
            public MenuItemDtlID(MenuItemDtlID p)
            {
                m_val = p.m_val;
            }
            /// <summary>
            /// Internal constructor taking a long.
            /// </summary>
            internal MenuItemDtlID(long val)
            {
                m_val = val;
            }
            public MenuItemDtlID Copy()
            {
                return new MenuItemDtlID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// Parses the element's text as a long and stores it only after parsing succeeds.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            public static Boolean operator ==(MenuItemDtlID a, MenuItemDtlID b)
            {
                return a.m_val.Equals(b.m_val);
            }
            public static Boolean operator !=(MenuItemDtlID a, MenuItemDtlID b)
            {
                return !(a == b);
            }
            /// <summary>
            /// Boxed int values are widened and compared numerically, as are boxed longs and other
            /// MenuItemDtlID instances.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                {
                    return m_val.Equals((int)obj);
                }
                if (obj is long)
                {
                    return m_val.Equals((long)obj);
                }
                return (obj is MenuItemDtlID) && m_val.Equals(((MenuItemDtlID)obj).m_val);
            }
            public Boolean Equals(long p)
            {
                if ((Object)p == null)
                {
                    return false;
                }
                return m_val.Equals(p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Non-zero longs are Valid; default(MenuItemDtlID) is not.
            /// </summary>
            public Boolean Valid
            {
                get 
                {
                    return !((long)0).Equals(m_val);
                }
            }
            public override string ToString()
            {
                return m_val.ToString();
            }
            /// <summary>
            /// Implicit conversion yielding the raw long.
            /// </summary>
            public static implicit operator long(MenuItemDtlID p)
            {
                return p.m_val;
            }
            public long Value { get { return m_val; } }
        };//------------------------

        //MenuItemGroupDetailID------------------------------------------------
        public struct MenuItemGroupDetailID : IXmlSerializable
        {
            /// <summary>
            /// MenuItemGroupDetailID goes back to an int-backed value.
            /// </summary>
            private int m_val;
            public MenuItemGroupDetailID(MenuItemGroupDetailID p)
            {
                m_val = p.m_val;
            }
            /// <summary>
            /// Internal constructor taking an int.
            /// </summary>
            internal MenuItemGroupDetailID(int val)
            {
                m_val = val;
            }
            public MenuItemGroupDetailID Copy()
            {
                return new MenuItemGroupDetailID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// Uses Convert.ToInt32, so element text above int.MaxValue throws, unlike the
            /// long-backed keys.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            public static Boolean operator ==(MenuItemGroupDetailID a, MenuItemGroupDetailID b)
            {
                return a.m_val.Equals(b.m_val);
            }
            public static Boolean operator !=(MenuItemGroupDetailID a, MenuItemGroupDetailID b)
            {
                return !(a == b);
            }
            /// <summary>
            /// Boxed long arguments are compared after widening the wrapped int, so only longs
            /// within the int range can match.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                {
                    return m_val.Equals((int)obj);
                }
                if (obj is long)
                {
                    return m_val == (long)obj;
                }
                return (obj is MenuItemGroupDetailID) && m_val.Equals(((MenuItemGroupDetailID)obj).m_val);
            }
            public Boolean Equals(int p)
            {
                if ((Object)p == null)
                {
                    return false;
                }
                return m_val.Equals(p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Zero is the unset value.
            /// </summary>
            public Boolean Valid
            {
                get 
                {
                    return !((int)0).Equals(m_val);
                }
            }
            public override string ToString()
            {
                return m_val.ToString();
            }
            /// <summary>
            /// Implicit int conversion of the key.
            /// </summary>
            public static implicit operator int(MenuItemGroupDetailID p)
            {
                return p.m_val;
            }
            public int Value { get { return m_val; } }
        };//------------------------

        //MenuItemGroupID------------------------------------------------
        public struct MenuItemGroupID : IXmlSerializable
        {
            /// <summary>
            /// Wrapped int for a MenuItemGroupID.
            /// </summary>
            private int m_val;
            public MenuItemGroupID(MenuItemGroupID p)
            {
                m_val = p.m_val;
            }
            /// <summary>
            /// Internal construction from an int.
            /// </summary>
            internal MenuItemGroupID(int val)
            {
                m_val = val;
            }
            public MenuItemGroupID Copy()
            {
                return new MenuItemGroupID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// Parses the current element's text into the int value.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            public static Boolean operator ==(MenuItemGroupID a, MenuItemGroupID b)
            {
                return a.m_val.Equals(b.m_val);
            }
            public static Boolean operator !=(MenuItemGroupID a, MenuItemGroupID b)
            {
                return !(a == b);
            }
            /// <summary>
            /// By-number equality with boxed ints, boxed longs and other MenuItemGroupID values.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                {
                    return m_val.Equals((int)obj);
                }
                if (obj is long)
                {
                    return m_val == (long)obj;
                }
                return (obj is MenuItemGroupID) && m_val.Equals(((MenuItemGroupID)obj).m_val);
            }
            public Boolean Equals(int p)
            {
                if ((Object)p == null)
                {
                    return false;
                }
                return m_val.Equals(p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Valid for every int except 0.
            /// </summary>
            public Boolean Valid
            {
                get 
                {
                    return !((int)0).Equals(m_val);
                }
            }
            public override string ToString()
            {
                return m_val.ToString();
            }
            /// <summary>
            /// Implicit conversion to the raw int.
            /// </summary>
            public static implicit operator int(MenuItemGroupID p)
            {
                return p.m_val;
            }
            public int Value { get { return m_val; } }
        };//------------------------

        //MenuItemMasterGroupID------------------------------------------------
        public struct MenuItemMasterGroupID : IXmlSerializable
        {
            /// <summary>
            /// Long-backed value for a MenuItemMasterGroupID.
            /// </summary>
            private long m_val;
            public MenuItemMasterGroupID(MenuItemMasterGroupID p)
            {
                m_val = p.m_val;
            }
            /// <summary>
            /// Internal constructor taking a long.
            /// </summary>
            internal MenuItemMasterGroupID(long val)
            {
                m_val = val;
            }
            public MenuItemMasterGroupID Copy()
            {
                return new MenuItemMasterGroupID(this);
            }
            public XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// Convert.ToInt64 parses the element text, so the full long range round-trips through
            /// WriteXml and ReadXml.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
                m_val = val;
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            public static Boolean operator ==(MenuItemMasterGroupID a, MenuItemMasterGroupID b)
            {
                return a.m_val.Equals(b.m_val);
            }
            public static Boolean operator !=(MenuItemMasterGroupID a, MenuItemMasterGroupID b)
            {
                return !(a == b);
            }
            /// <summary>
            /// A boxed int widens to long through the numeric Equals overload. A boxed long and
            /// another MenuItemMasterGroupID are compared by value.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is int)
                {
                    return m_val.Equals((int)obj);
                }
                if (obj is long)
                {
                    return m_val.Equals((long)obj);
                }
                return (obj is MenuItemMasterGroupID) && m_val.Equals(((MenuItemMasterGroupID)obj).m_val);
            }
            public Boolean Equals(long p)
            {
                if ((Object)p == null)
                {
                    return false;
                }
                return m_val.Equals(p);
            }

            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }
            /// <summary>
            /// Zero marks an unset MenuItemMasterGroupID.
            /// </summary>
            public Boolean Valid
            {
                get 
                {
                    return !((long)0).Equals(m_val);
                }
            }
            public override string ToString()
            {
                return m_val.ToString();
            }
            /// <summary>
            /// Implicit conversion to long.
            /// </summary>
            public static implicit operator long(MenuItemMasterGroupID p)
            {
                return p.m_val;
            }
            public long Value { get { return m_val; } }
        };//------------------------

        //MenuItemMasterID------------------------------------------------
        public partial struct MenuItemMasterID : IXmlSerializable
        {
            /// <summary>
            /// Wrapped int for a MenuItemMasterID, declared in the same way as the int-backed
            /// fields above.
            /// </summary>
            private int m_val;
        }
    }
}
