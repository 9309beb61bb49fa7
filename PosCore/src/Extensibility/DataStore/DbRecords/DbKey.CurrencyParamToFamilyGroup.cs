/*
 * Defines typed database keys nested in the partial DbKey class. Each key derives from BaseDbKey
 * over int or long and keeps its number in the inherited m_val. Every key has a public
 * parameterless constructor and a copy constructor. A key can be built from a raw number only
 * inside this assembly, through an internal constructor; a few classes expose that constructor
 * publicly through a static FromValue. XmlSerializer first creates a key with the parameterless
 * constructor. ReadXml then parses the element text into m_val, and WriteXml writes m_val as bare
 * text inside the element the serializer has already opened.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Elmetor.PosCore.Extensibility.DataStore.DbAccess;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public partial class DbKey
    {
        /// <summary>
        /// Key over an int, so text read by ReadXml must fall within -2147483648 through 2147483647
        /// or the parse throws.
        /// </summary>
        public class CurrParamID : BaseDbKey<int>, IXmlSerializable
        {
            #region Construction

            /// <summary>
            /// XmlSerializer calls this public parameterless constructor to create the key before
            /// ReadXml fills it. Until then the stored value is whatever the base constructor
            /// leaves.
            /// </summary>
            public CurrParamID()
                : base()
            {
            }

            /// <summary>
            /// Takes the stored value of p. A null p throws NullReferenceException at the field
            /// access.
            /// </summary>
            public CurrParamID(CurrParamID p)
            {
                m_val = p.m_val;
            }

            /// <summary>
            /// This constructor is internal, so code outside this assembly cannot build this key
            /// from an arbitrary number. Outside callers get keys by copying or by reading XML.
            /// </summary>
            internal CurrParamID(int val)
            {
                m_val = val;
            }

            #endregion Construction

            /// <summary>
            /// Returns a new CurrParamID object, never this one, built by the copy constructor so
            /// that it carries the same stored value.
            /// </summary>
            public CurrParamID Copy()
            {
                return new CurrParamID(this);
            }

            /// <summary>
            /// Returns null, so no schema is offered for this key. Reading and writing rely on
            /// ReadXml and WriteXml alone.
            /// </summary>
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// ReadElementContentAs reads the text of the current element and moves the reader past
            /// its end tag, which consumes the wrapper element that XmlSerializer positioned the
            /// reader on. For example, an element whose text is 17 yields "17", and the parse gives
            /// 17.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                // Convert.ToInt32 parses the string as an integer. An empty element gives "" and
                // throws FormatException, "abc" also throws FormatException, and "2147483648"
                // throws OverflowException because it exceeds int.
                int tempVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                // The parsed number goes through the internal constructor, and the result replaces
                // whatever the parameterless constructor left in m_val.
                m_val = new CurrParamID(tempVal);
            }

            /// <summary>
            /// Writes only the digits, so 17 becomes "17". The serializer supplies the enclosing
            /// start and end tags, so writing an element here would nest a second one inside it.
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }  // class CurrParamID

        /// <summary>
        /// Int key with the same construction, copying and XML round trip as CurrParamID. A value
        /// of 305 is written as "305" and read back as 305.
        /// </summary>
        public class CustomReportID : BaseDbKey<int>, IXmlSerializable
        {
            #region Construction

            public CustomReportID()
                : base()
            {
            }

            /// <summary>
            /// This constructor has no initializer, so base() runs implicitly first; the copied
            /// m_val then overwrites whatever the base constructor set.
            /// </summary>
            public CustomReportID(CustomReportID p)
            {
                m_val = p.m_val;
            }

            internal CustomReportID(int val)
            {
                m_val = val;
            }

            #endregion Construction

            public CustomReportID Copy()
            {
                return new CustomReportID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// The text "-8" parses to -8 because a leading sign is accepted. Nothing here rejects
            /// zero or negative keys.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int tempVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new CustomReportID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }  // class CustomReportID

        /// <summary>
        /// Int key for which no FromValue exists. Outside this assembly, instances come only from
        /// the public constructors and ReadXml.
        /// </summary>
        public class DbTableID : BaseDbKey<int>, IXmlSerializable
        {
            #region Construction

            public DbTableID()
                : base()
            {
            }

            public DbTableID(DbTableID p)
            {
                m_val = p.m_val;
            }

            internal DbTableID(int val)
            {
                m_val = val;
            }

            #endregion Construction

            /// <summary>
            /// ReadXml overwrites m_val on an existing object, so callers that must keep a value
            /// stable while the original may be read into again should hold a Copy instead of the
            /// original.
            /// </summary>
            public DbTableID Copy()
            {
                return new DbTableID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// The text "12.0" throws FormatException, because the integer parse accepts no decimal
            /// point.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int tempVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbTableID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }  // class DbTableID

        /// <summary>
        /// Int key, built and serialized like the keys above.
        /// </summary>
        public class DefHlpScrnID : BaseDbKey<int>, IXmlSerializable
        {
            #region Construction

            public DefHlpScrnID()
                : base()
            {
            }

            public DefHlpScrnID(DefHlpScrnID p)
            {
                m_val = p.m_val;
            }

            /// <summary>
            /// Stores val without range or sign checks, so 0 and negative numbers produce keys like
            /// any other.
            /// </summary>
            internal DefHlpScrnID(int val)
            {
                m_val = val;
            }

            #endregion Construction

            public DefHlpScrnID Copy()
            {
                return new DefHlpScrnID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// The text "+9" parses to 9 because a leading plus sign is allowed. WriteXml later
            /// writes it as "9", so a round trip normalizes the text.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int tempVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DefHlpScrnID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }  // class DefHlpScrnID

        /// <summary>
        /// Int key sharing the common construction and XML pattern.
        /// </summary>
        public class DescriptorID : BaseDbKey<int>, IXmlSerializable
        {
            #region Construction

            public DescriptorID()
                : base()
            {
            }

            public DescriptorID(DescriptorID p)
            {
                m_val = p.m_val;
            }

            internal DescriptorID(int val)
            {
                m_val = val;
            }

            #endregion Construction

            public DescriptorID Copy()
            {
                return new DescriptorID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Calling this on a key that already holds a value replaces that value; nothing is
            /// merged with the old one.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int tempVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DescriptorID(tempVal);
            }

            /// <summary>
            /// A negative value such as -4 is written as "-4", which ReadXml parses back to the
            /// same number, so the round trip keeps the sign.
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }  // class DescriptorID

        /// <summary>
        /// This key is built over long rather than int, so its range runs to 9223372036854775807
        /// and ReadXml parses with Convert.ToInt64.
        /// </summary>
        public class DeviceID : BaseDbKey<long>, IXmlSerializable
        {
            #region Construction

            public DeviceID()
                : base()
            {
            }

            public DeviceID(DeviceID p)
            {
                m_val = p.m_val;
            }

            /// <summary>
            /// Takes a long. An int argument widens implicitly, so 5 and 5L build the same key.
            /// </summary>
            internal DeviceID(long val)
            {
                m_val = val;
            }

            #endregion Construction

            public DeviceID Copy()
            {
                return new DeviceID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// The text "3000000000" exceeds int but fits long, so it reads as 3000000000. The text
            /// "9223372036854775808" throws OverflowException.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long tempVal = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DeviceID(tempVal);
            }

            /// <summary>
            /// Long values are written as plain digits with no suffix, so 3000000000 becomes
            /// "3000000000", which the Int64 parse in ReadXml accepts.
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }  // class DeviceID

        /// <summary>
        /// Int key with the common construction and XML pattern.
        /// </summary>
        public class DiningCourseID : BaseDbKey<int>, IXmlSerializable
        {
            #region Construction

            public DiningCourseID()
                : base()
            {
            }

            public DiningCourseID(DiningCourseID p)
            {
                m_val = p.m_val;
            }

            internal DiningCourseID(int val)
            {
                m_val = val;
            }

            #endregion Construction

            /// <summary>
            /// Copy goes through the public copy constructor, so it is available outside the
            /// assembly, unlike the internal raw-value constructor.
            /// </summary>
            public DiningCourseID Copy()
            {
                return new DiningCourseID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Because the element is consumed whole, the reader sits on the node after the end tag
            /// when this returns, and the serializer continues reading from there.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int tempVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DiningCourseID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }  // class DiningCourseID

        /// <summary>
        /// Int key with the common construction and XML pattern.
        /// </summary>
        public class DiningTableClassID : BaseDbKey<int>, IXmlSerializable
        {
            #region Construction

            public DiningTableClassID()
                : base()
            {
            }

            public DiningTableClassID(DiningTableClassID p)
            {
                m_val = p.m_val;
            }

            /// <summary>
            /// Internal constructor taking an int. A long value such as 3000000000 cannot be passed
            /// without an explicit cast, and that cast would wrap the value.
            /// </summary>
            internal DiningTableClassID(int val)
            {
                m_val = val;
            }

            #endregion Construction

            public DiningTableClassID Copy()
            {
                return new DiningTableClassID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// The text "1e3" throws FormatException even though it denotes 1000, because the
            /// integer parse accepts no exponent.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int tempVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DiningTableClassID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }  // class DiningTableClassID

        /// <summary>
        /// Int key with the common construction and XML pattern.
        /// </summary>
        public class DiningTableID : BaseDbKey<int>, IXmlSerializable
        {
            #region Construction

            /// <summary>
            /// XmlSerializer could not create this key without this public parameterless
            /// constructor, since the other constructors need an argument.
            /// </summary>
            public DiningTableID()
                : base()
            {
            }

            public DiningTableID(DiningTableID p)
            {
                m_val = p.m_val;
            }

            internal DiningTableID(int val)
            {
                m_val = val;
            }

            #endregion Construction

            public DiningTableID Copy()
            {
                return new DiningTableID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// The text "0" reads as 0, and the resulting key is not distinguished from any other
            /// value.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int tempVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DiningTableID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }  // class DiningTableID

        /// <summary>
        /// Int key with the common construction and XML pattern.
        /// </summary>
        public class DiningTableStatusDefID : BaseDbKey<int>, IXmlSerializable
        {
            #region Construction

            public DiningTableStatusDefID()
                : base()
            {
            }

            /// <summary>
            /// Takes the value from another key of the same class only. Keys of other classes in
            /// this file are separate types and are not accepted here even when their numbers
            /// match.
            /// </summary>
            public DiningTableStatusDefID(DiningTableStatusDefID p)
            {
                m_val = p.m_val;
            }

            internal DiningTableStatusDefID(int val)
            {
                m_val = val;
            }

            #endregion Construction

            public DiningTableStatusDefID Copy()
            {
                return new DiningTableStatusDefID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Text holding a value that fits only a long throws OverflowException here, since this
            /// key parses to int width.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int tempVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DiningTableStatusDefID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }  // class DiningTableStatusDefID

        /// <summary>
        /// Int key with the common construction and XML pattern.
        /// </summary>
        public class DiningTableStatusDefSetID : BaseDbKey<int>, IXmlSerializable
        {
            #region Construction

            public DiningTableStatusDefSetID()
                : base()
            {
            }

            public DiningTableStatusDefSetID(DiningTableStatusDefSetID p)
            {
                m_val = p.m_val;
            }

            internal DiningTableStatusDefSetID(int val)
            {
                m_val = val;
            }

            #endregion Construction

            /// <summary>
            /// The returned copy and this key are separate objects, so a later ReadXml on one does
            /// not change the other's stored value.
            /// </summary>
            public DiningTableStatusDefSetID Copy()
            {
                return new DiningTableStatusDefSetID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Replaces m_val in place on the object the serializer created. An exception from the
            /// parse leaves the earlier value unchanged, because the assignment never runs.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int tempVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DiningTableStatusDefSetID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }  // class DiningTableStatusDefSetID

        /// <summary>
        /// Long key, parsed with Convert.ToInt64 in ReadXml.
        /// </summary>
        public class DscntAllocDtlID : BaseDbKey<long>, IXmlSerializable
        {
            #region Construction

            public DscntAllocDtlID()
                : base()
            {
            }

            public DscntAllocDtlID(DscntAllocDtlID p)
            {
                m_val = p.m_val;
            }

            /// <summary>
            /// Accepts any long without checks, including long.MinValue, which WriteXml writes as
            /// "-9223372036854775808".
            /// </summary>
            internal DscntAllocDtlID(long val)
            {
                m_val = val;
            }

            #endregion Construction

            public DscntAllocDtlID Copy()
            {
                return new DscntAllocDtlID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// The text "-9223372036854775808" parses back to long.MinValue, so the most negative
            /// key survives a round trip.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long tempVal = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DscntAllocDtlID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }  // class DscntAllocDtlID

        /// <summary>
        /// Int key with the common construction and XML pattern.
        /// </summary>
        public class DscntAwardGrpID : BaseDbKey<int>, IXmlSerializable
        {
            #region Construction

            public DscntAwardGrpID()
                : base()
            {
            }

            public DscntAwardGrpID(DscntAwardGrpID p)
            {
                m_val = p.m_val;
            }

            internal DscntAwardGrpID(int val)
            {
                m_val = val;
            }

            #endregion Construction

            public DscntAwardGrpID Copy()
            {
                return new DscntAwardGrpID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// The text "  " made only of spaces has no digits and cannot be parsed as an integer,
            /// so it fails like an empty element.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int tempVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DscntAwardGrpID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }  // class DscntAwardGrpID

        /// <summary>
        /// Long key that adds a public FromValue factory.
        /// </summary>
        public class DscntDtlID : BaseDbKey<long>, IXmlSerializable
        {
            #region Construction

            public DscntDtlID()
                : base()
            {
            }

            public DscntDtlID(DscntDtlID p)
            {
                m_val = p.m_val;
            }

            internal DscntDtlID(long val)
            {
                m_val = val;
            }

            #endregion Construction

            public DscntDtlID Copy()
            {
                return new DscntDtlID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Parses to long, so values written by this key's WriteXml always read back at the
            /// same width.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long tempVal = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DscntDtlID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// Public factory that reaches the internal constructor, so code outside this assembly
            /// can build this key from a raw long. FromValue(42) gives a key holding 42; no range
            /// or sign checks are made.
            /// </summary>
            public static DscntDtlID FromValue(long val)
            {
                return new DscntDtlID(val);
            }
        }  // class DscntDtlID

        /// <summary>
        /// Int key with the common construction and XML pattern.
        /// </summary>
        public class DscntID : BaseDbKey<int>, IXmlSerializable
        {
            #region Construction

            public DscntID()
                : base()
            {
            }

            public DscntID(DscntID p)
            {
                m_val = p.m_val;
            }

            internal DscntID(int val)
            {
                m_val = val;
            }

            #endregion Construction

            public DscntID Copy()
            {
                return new DscntID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// The text "007" parses to 7 because leading zeros are accepted. WriteXml then writes
            /// "7", so the leading zeros are not preserved.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int tempVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DscntID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }  // class DscntID

        /// <summary>
        /// Long key with the common construction and XML pattern.
        /// </summary>
        public class DscntItmzrDscntDtlID : BaseDbKey<long>, IXmlSerializable
        {
            #region Construction

            public DscntItmzrDscntDtlID()
                : base()
            {
            }

            public DscntItmzrDscntDtlID(DscntItmzrDscntDtlID p)
            {
                m_val = p.m_val;
            }

            internal DscntItmzrDscntDtlID(long val)
            {
                m_val = val;
            }

            #endregion Construction

            public DscntItmzrDscntDtlID Copy()
            {
                return new DscntItmzrDscntDtlID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Text of any length up to nineteen digits that stays within the long range is
            /// accepted here, where an int key would overflow past ten digits.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long tempVal = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DscntItmzrDscntDtlID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }  // class DscntItmzrDscntDtlID

        /// <summary>
        /// Int key with the common construction and XML pattern.
        /// </summary>
        public class DscntItmzrDscntID : BaseDbKey<int>, IXmlSerializable
        {
            #region Construction

            public DscntItmzrDscntID()
                : base()
            {
            }

            public DscntItmzrDscntID(DscntItmzrDscntID p)
            {
                m_val = p.m_val;
            }

            internal DscntItmzrDscntID(int val)
            {
                m_val = val;
            }

            #endregion Construction

            public DscntItmzrDscntID Copy()
            {
                return new DscntItmzrDscntID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// A key written by a long-based class with a value above 2147483647 cannot be read by
            /// this int-based key; the parse throws OverflowException.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int tempVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DscntItmzrDscntID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }  // class DscntItmzrDscntID

        /// <summary>
        /// Int key that adds a public FromValue factory.
        /// </summary>
        public class DscntItmzrID : BaseDbKey<int>, IXmlSerializable
        {
            #region Construction

            public DscntItmzrID()
                : base()
            {
            }

            public DscntItmzrID(DscntItmzrID p)
            {
                m_val = p.m_val;
            }

            internal DscntItmzrID(int val)
            {
                m_val = val;
            }

            #endregion Construction

            public DscntItmzrID Copy()
            {
                return new DscntItmzrID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                int tempVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DscntItmzrID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            /// <summary>
            /// Public route to the internal constructor for int values. FromValue(int.MaxValue)
            /// builds a key holding 2147483647, which WriteXml writes as "2147483647".
            /// </summary>
            public static DscntItmzrID FromValue(int val)
            {
                return new DscntItmzrID(val);
            }
        }  // class DscntItmzrID

        /// <summary>
        /// Int key with the common construction and XML pattern.
        /// </summary>
        public class DscntMainMenuLvlID : BaseDbKey<int>, IXmlSerializable
        {
            #region Construction

            public DscntMainMenuLvlID()
                : base()
            {
            }

            public DscntMainMenuLvlID(DscntMainMenuLvlID p)
            {
                m_val = p.m_val;
            }

            internal DscntMainMenuLvlID(int val)
            {
                m_val = val;
            }

            #endregion Construction

            public DscntMainMenuLvlID Copy()
            {
                return new DscntMainMenuLvlID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Reads the content as a string and only then converts it, so any parse failure
            /// surfaces as a Convert exception rather than an XmlReader conversion error.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int tempVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DscntMainMenuLvlID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }  // class DscntMainMenuLvlID

        /// <summary>
        /// Int key with the common construction and XML pattern.
        /// </summary>
        public class DscntOrdDvcID : BaseDbKey<int>, IXmlSerializable
        {
            #region Construction

            public DscntOrdDvcID()
                : base()
            {
            }

            public DscntOrdDvcID(DscntOrdDvcID p)
            {
                m_val = p.m_val;
            }

            internal DscntOrdDvcID(int val)
            {
                m_val = val;
            }

            #endregion Construction

            public DscntOrdDvcID Copy()
            {
                return new DscntOrdDvcID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// A nested child element inside the key's element makes ReadElementContentAs throw,
            /// since it expects text content only.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int tempVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DscntOrdDvcID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }  // class DscntOrdDvcID

        /// <summary>
        /// Int key with the common construction and XML pattern.
        /// </summary>
        public class DscntSubMenuLvlID : BaseDbKey<int>, IXmlSerializable
        {
            #region Construction

            public DscntSubMenuLvlID()
                : base()
            {
            }

            public DscntSubMenuLvlID(DscntSubMenuLvlID p)
            {
                m_val = p.m_val;
            }

            internal DscntSubMenuLvlID(int val)
            {
                m_val = val;
            }

            #endregion Construction

            public DscntSubMenuLvlID Copy()
            {
                return new DscntSubMenuLvlID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                int tempVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DscntSubMenuLvlID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        };  // class DscntSubMenuLvlID

        /// <summary>
        /// Int key with the common construction and XML pattern.
        /// </summary>
        public class DscntTrgGrpID : BaseDbKey<int>, IXmlSerializable
        {
            #region Construction

            public DscntTrgGrpID()
                : base()
            {
            }

            public DscntTrgGrpID(DscntTrgGrpID p)
            {
                m_val = p.m_val;
            }

            internal DscntTrgGrpID(int val)
            {
                m_val = val;
            }

            #endregion Construction

            public DscntTrgGrpID Copy()
            {
                return new DscntTrgGrpID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// The text "5" reads as 5. Written back by WriteXml it is again "5", so a round trip
            /// of a plain decimal number is exact.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int tempVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DscntTrgGrpID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }  // class DscntTrgGrpID

        /// <summary>
        /// Int key with the common construction and XML pattern.
        /// </summary>
        public class DTOParamID : BaseDbKey<int>, IXmlSerializable
        {
            #region Construction

            public DTOParamID()
                : base()
            {
            }

            public DTOParamID(DTOParamID p)
            {
                m_val = p.m_val;
            }

            internal DTOParamID(int val)
            {
                m_val = val;
            }

            #endregion Construction

            public DTOParamID Copy()
            {
                return new DTOParamID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                int tempVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DTOParamID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }  // class DTOParamID

        /// <summary>
        /// Long key with the common construction and XML pattern.
        /// </summary>
        public class EffectivityID : BaseDbKey<long>, IXmlSerializable
        {
            #region Construction

            public EffectivityID()
                : base()
            {
            }

            public EffectivityID(EffectivityID p)
            {
                m_val = p.m_val;
            }

            internal EffectivityID(long val)
            {
                m_val = val;
            }

            #endregion Construction

            public EffectivityID Copy()
            {
                return new EffectivityID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// The text "4294967296", one past the 32-bit unsigned range, parses as a long to
            /// 4294967296.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long tempVal = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new EffectivityID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }  // class EffectivityID

        /// <summary>
        /// Int key that adds a public FromValue factory.
        /// </summary>
        public class EmpClassID : BaseDbKey<int>, IXmlSerializable
        {
            #region Construction

            public EmpClassID()
                : base()
            {
            }

            public EmpClassID(EmpClassID p)
            {
                m_val = p.m_val;
            }

            internal EmpClassID(int val)
            {
                m_val = val;
            }

            #endregion Construction

            public EmpClassID Copy()
            {
                return new EmpClassID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                int tempVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new EmpClassID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// Public factory for an int value. FromValue(-1) builds a key holding -1, since no
            /// sign check is made.
            /// </summary>
            public static EmpClassID FromValue(int val)
            {
                return new EmpClassID(val);
            }
        }  // class EmpClassID

        /// <summary>
        /// Int key with the common construction and XML pattern.
        /// </summary>
        public class EmpClassTouchscrnID : BaseDbKey<int>, IXmlSerializable
        {
            #region Construction

            public EmpClassTouchscrnID()
                : base()
            {
            }

            public EmpClassTouchscrnID(EmpClassTouchscrnID p)
            {
                m_val = p.m_val;
            }

            internal EmpClassTouchscrnID(int val)
            {
                m_val = val;
            }

            #endregion Construction

            public EmpClassTouchscrnID Copy()
            {
                return new EmpClassTouchscrnID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                int tempVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new EmpClassTouchscrnID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }  // class EmpClassTouchscrnID

        /// <summary>
        /// Int key with the common construction and XML pattern.
        /// </summary>
        public class EmployeeClassOperatorID : BaseDbKey<int>, IXmlSerializable
        {
            #region Construction

            public EmployeeClassOperatorID()
                : base()
            {
            }

            public EmployeeClassOperatorID(EmployeeClassOperatorID p)
            {
                m_val = p.m_val;
            }

            internal EmployeeClassOperatorID(int val)
            {
                m_val = val;
            }

            #endregion Construction

            public EmployeeClassOperatorID Copy()
            {
                return new EmployeeClassOperatorID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Parses at int width, so an EmployeeID value such as 3000000000 written as text could
            /// not be read into this key.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int tempVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new EmployeeClassOperatorID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// Long key that adds a public FromValue factory.
        /// </summary>
        public class EmployeeID : BaseDbKey<long>, IXmlSerializable
        {
            #region Construction

            public EmployeeID()
                : base()
            {
            }

            public EmployeeID(EmployeeID p)
            {
                m_val = p.m_val;
            }

            internal EmployeeID(long val)
            {
                m_val = val;
            }

            #endregion Construction

            public EmployeeID Copy()
            {
                return new EmployeeID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                long tempVal = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new EmployeeID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// Public factory for a long value. FromValue(3000000000) builds a key holding
            /// 3000000000, which WriteXml writes as "3000000000".
            /// </summary>
            public static EmployeeID FromValue(long val)
            {
                return new EmployeeID(val);
            }
        }  // class EmployeeID

        /// <summary>
        /// Long key with the common construction and XML pattern.
        /// </summary>
        public class EmployeeInstanceID : BaseDbKey<long>, IXmlSerializable
        {
            #region Construction

            public EmployeeInstanceID()
                : base()
            {
            }

            public EmployeeInstanceID(EmployeeInstanceID p)
            {
                m_val = p.m_val;
            }

            internal EmployeeInstanceID(long val)
            {
                m_val = val;
            }

            #endregion Construction

            public EmployeeInstanceID Copy()
            {
                return new EmployeeInstanceID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// The text "12,000" throws FormatException, because the parse does not allow group
            /// separators.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long tempVal = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new EmployeeInstanceID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }  // class EmployeeInstanceID

        /// <summary>
        /// Long key with the common construction and XML pattern.
        /// </summary>
        public class ExtensionApplicationContentID : BaseDbKey<long>, IXmlSerializable
        {
            #region Construction

            public ExtensionApplicationContentID()
                : base()
            {
            }

            public ExtensionApplicationContentID(ExtensionApplicationContentID p)
            {
                m_val = p.m_val;
            }

            internal ExtensionApplicationContentID(long val)
            {
                m_val = val;
            }

            #endregion Construction

            public ExtensionApplicationContentID Copy()
            {
                return new ExtensionApplicationContentID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                long tempVal = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new ExtensionApplicationContentID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }  // class ExtensionApplicationContentID

        /// <summary>
        /// Long key with the common construction and XML pattern.
        /// </summary>
        public class ExtensionApplicationID : BaseDbKey<long>, IXmlSerializable
        {
            #region Construction

            public ExtensionApplicationID()
                : base()
            {
            }

            public ExtensionApplicationID(ExtensionApplicationID p)
            {
                m_val = p.m_val;
            }

            internal ExtensionApplicationID(long val)
            {
                m_val = val;
            }

            #endregion Construction

            /// <summary>
            /// Copying gives a distinct ExtensionApplicationID with the same stored value, so the
            /// copy can be handed out while the original is reused.
            /// </summary>
            public ExtensionApplicationID Copy()
            {
                return new ExtensionApplicationID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                long tempVal = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new ExtensionApplicationID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }  // class ExtensionApplicationID

        /// <summary>
        /// Long key with the common construction and XML pattern.
        /// </summary>
        public class ExtensionDataPropertyID : BaseDbKey<long>, IXmlSerializable
        {
            #region Construction

            public ExtensionDataPropertyID()
                : base()
            {
            }

            public ExtensionDataPropertyID(ExtensionDataPropertyID p)
            {
                m_val = p.m_val;
            }

            internal ExtensionDataPropertyID(long val)
            {
                m_val = val;
            }

            #endregion Construction

            public ExtensionDataPropertyID Copy()
            {
                return new ExtensionDataPropertyID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                long tempVal = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new ExtensionDataPropertyID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }  // class ExtensionDataPropertyID

        /// <summary>
        /// Long key with the common construction and XML pattern.
        /// </summary>
        public class ExtensionDataValueID : BaseDbKey<long>, IXmlSerializable
        {
            #region Construction

            public ExtensionDataValueID()
                : base()
            {
            }

            public ExtensionDataValueID(ExtensionDataValueID p)
            {
                m_val = p.m_val;
            }

            internal ExtensionDataValueID(long val)
            {
                m_val = val;
            }

            #endregion Construction

            public ExtensionDataValueID Copy()
            {
                return new ExtensionDataValueID(this);
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Like the other long keys, reads "0" as 0 and "-1" as -1, so zero and negative
            /// identifiers pass through unchanged.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                long tempVal = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new ExtensionDataValueID(tempVal);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }  // class ExtensionDataValueID

        public partial class FamGrpID : BaseDbKey<int>, IXmlSerializable
        {
            #region Construction

            /// <summary>
            /// Int key that is declared partial, with the same constructors, Copy and GetSchema as
            /// the keys above.
            /// </summary>
            public FamGrpID()
                : base()
            {
            }

            public FamGrpID(FamGrpID p)
            {
                m_val = p.m_val;
            }

            /// <summary>
            /// Internal raw-value constructor. No FromValue is declared in this part of the class.
            /// </summary>
            internal FamGrpID(int val)
            {
                m_val = val;
            }

            #endregion Construction

            /// <summary>
            /// Returns a new FamGrpID carrying the same stored value, through the copy constructor.
            /// </summary>
            public FamGrpID Copy()
            {
                return new FamGrpID(this);
            }

            /// <summary>
            /// Returns null, so no XML schema is offered for this key.
            /// </summary>
            public XmlSchema GetSchema()
            {
                return null;
            }
        }  // class FamGrpID

    } // class DbKey
} // namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
