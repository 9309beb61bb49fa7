/*
 * Defines a family of typed database key wrappers nested in DbKey; each one holds a single whole
 * number, long or int by its base class, in the m_val field inherited from BaseDbKey. A key can be
 * created empty, copied from another key of the same type through the copy constructor or Copy, or
 * built from a raw number by code inside this assembly; CurrencyID also has a public FromValue for
 * that. For XML, each key implements IXmlSerializable by hand. ReadXml reads the wrapping
 * element's text, converts it to a number and only then replaces m_val. WriteXml emits
 * m_val.ToString() as bare text, leaving the element tags to the serializer. Because every key is
 * its own class, a ComboID and a ComponentID stay distinct types even though both wrap numbers.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using System;
    using System.Data.SqlTypes;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// DbKey
    /// </summary>
    public partial class DbKey
    {
        /// <summary>
        /// CmItemItemsID
        /// </summary>
        public partial class CmItemItemsID : BaseDbKey<long>, IXmlSerializable
        {
            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Reads the current element's text as a string and moves the reader past its end
                // tag, then converts it with Convert.ToInt64. For example, "  42 " becomes 42 and
                // "-7" becomes -7. An empty element yields "", which throws FormatException, as
                // does "4.2".
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                // m_val is reassigned only after the conversion above succeeded. It gets a new
                // CmItemItemsID built from the number, so a throwing parse leaves the previous
                // value untouched.
                m_val = new CmItemItemsID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Writes only text content: XmlSerializer has already opened the element for this
                // key and closes it afterwards, so opening one here would nest a second element.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// CmItemUnitID
        /// </summary>
        public class CmItemUnitID : BaseDbKey<long>, IXmlSerializable
        {
            /// <summary>
            /// CmItemUnitID
            /// </summary>
            public CmItemUnitID()
            { }

            /// <summary>
            /// CmItemUnitID
            /// </summary>
            public CmItemUnitID(CmItemUnitID p)
            {
                // Takes the source key's m_val directly. A null p throws NullReferenceException,
                // and nothing is assigned.
                m_val = p.m_val;
            }

            /// <summary>
            /// CmItemUnitID
            /// </summary>
            internal CmItemUnitID(long val)
            {
                // The constructor is internal, so raw numbers are wrapped by code in this
                // assembly. No range check is made: 0, negatives and long.MinValue are all kept as
                // given.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public CmItemUnitID Copy()
            {
                // Goes through the copy constructor, so the result starts with the same m_val. A
                // later ReadXml on either instance reassigns only that instance's field.
                return new CmItemUnitID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema is supplied, so the XML form of this key is defined by ReadXml and
                // WriteXml alone.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Accepts the whole long range, -9223372036854775808 to 9223372036854775807. Text
                // such as "9223372036854775808" throws OverflowException instead of wrapping
                // around.
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                // The parse result is wrapped in a new CmItemUnitID and stored in m_val, replacing
                // the value this instance held.
                m_val = new CmItemUnitID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Emits m_val.ToString() with no surrounding tag, because the caller owns the
                // element that ReadXml later consumes whole.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// CMParameterID
        /// </summary>
        public class CMParameterID : BaseDbKey<long>, IXmlSerializable
        {
            /// <summary>
            /// CMParameterID
            /// </summary>
            public CMParameterID()
            { }

            /// <summary>
            /// CMParameterID
            /// </summary>
            public CMParameterID(CMParameterID p)
            {
                // Besides the empty public constructor, which XmlSerializer needs to create the
                // key before calling ReadXml, this copy constructor is the public way to seed a
                // key from an existing one.
                m_val = p.m_val;
            }

            /// <summary>
            /// CMParameterID
            /// </summary>
            internal CMParameterID(long val)
            {
                // Stores the number unchecked; keeping this internal confines wrapping of
                // arbitrary longs to this assembly.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public CMParameterID Copy()
            {
                // A convenience over the copy constructor, returning a new CMParameterID that
                // holds the same m_val.
                return new CMParameterID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // Returning null means no schema is published for this key; serialization depends
                // only on the two methods below.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // ReadElementContentAs expects the reader to be on the key's element and consumes
                // it through the end tag, so the serializer resumes at the next sibling. If the
                // element holds child elements, an XmlException is thrown.
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                // The number is placed into m_val via a fresh key of the same type. That
                // assignment is the last step, so any earlier exception leaves the key unchanged.
                m_val = new CMParameterID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // The element's text is whatever m_val.ToString() returns; no element is written
                // here.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// CmParLeveItemID
        /// </summary>
        public class CmParLeveItemID : BaseDbKey<long>, IXmlSerializable
        {
            /// <summary>
            /// CmParLeveItemID
            /// </summary>
            public CmParLeveItemID()
            { }

            /// <summary>
            /// CmParLeveItemID
            /// </summary>
            public CmParLeveItemID(CmParLeveItemID p)
            {
                // Copies p.m_val as is. p must not be null.
                m_val = p.m_val;
            }

            /// <summary>
            /// CmParLeveItemID
            /// </summary>
            internal CmParLeveItemID(long val)
            {
                // No validation: a value of 0 or -1 is stored exactly like any other long.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public CmParLeveItemID Copy()
            {
                // Returns a new instance from the copy constructor; reassigning m_val on one
                // instance later does not reassign it on the other.
                return new CmParLeveItemID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema is provided for this key type.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Surrounding whitespace and a leading sign are accepted, so "\t15\n" parses to 15
                // and "+3" to 3. Group separators such as "1,000" throw FormatException.
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                // Stores a new CmParLeveItemID built from the parsed number in m_val.
                m_val = new CmParLeveItemID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Text content only; the serializer writes the enclosing tags.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// CmParLevelID
        /// </summary>
        public class CmParLevelID : BaseDbKey<long>, IXmlSerializable
        {
            /// <summary>
            /// CmParLevelID
            /// </summary>
            public CmParLevelID()
            { }

            /// <summary>
            /// CmParLevelID
            /// </summary>
            public CmParLevelID(CmParLevelID p)
            {
                // Duplicates the source key's m_val; a null argument throws before any assignment.
                m_val = p.m_val;
            }

            /// <summary>
            /// CmParLevelID
            /// </summary>
            internal CmParLevelID(long val)
            {
                // Internal wrapping of a raw long, with no bounds check.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public CmParLevelID Copy()
            {
                // Same result as calling the copy constructor with this instance.
                return new CmParLevelID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema; the element carries plain text that ReadXml below parses.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Reads and consumes the whole element, then converts the text to a long; empty or
                // non-numeric text raises FormatException, and values beyond the long range raise
                // OverflowException.
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                // The parsed value reaches m_val only through a new CmParLevelID, and only if the
                // line above did not throw.
                m_val = new CmParLevelID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Writes m_val.ToString() as the element's content.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// CmReceptacleID
        /// </summary>
        public class CmReceptacleID : BaseDbKey<long>, IXmlSerializable
        {
            /// <summary>
            /// CmReceptacleID
            /// </summary>
            public CmReceptacleID()
            { }

            /// <summary>
            /// CmReceptacleID
            /// </summary>
            public CmReceptacleID(CmReceptacleID p)
            {
                // Copy constructor: takes m_val from p, so p must be a non-null CmReceptacleID.
                m_val = p.m_val;
            }

            /// <summary>
            /// CmReceptacleID
            /// </summary>
            internal CmReceptacleID(long val)
            {
                // Raw long in, stored unchanged; reachable from this assembly only because of the
                // internal modifier.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public CmReceptacleID Copy()
            {
                // Delegates to the copy constructor.
                return new CmReceptacleID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema is offered for this key.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // For an element like <Key>100200300</Key>, the content "100200300" is read as a
                // string and converted to the long 100200300. The reader ends just after </Key>.
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                // Replaces m_val with a new CmReceptacleID holding the parsed number.
                m_val = new CmReceptacleID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Content only; the enclosing element belongs to the serializer.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// CmReceptacleTemplateID
        /// </summary>
        public class CmReceptacleTemplateID : BaseDbKey<long>, IXmlSerializable
        {
            /// <summary>
            /// CmReceptacleTemplateID
            /// </summary>
            public CmReceptacleTemplateID()
            { }

            /// <summary>
            /// CmReceptacleTemplateID
            /// </summary>
            public CmReceptacleTemplateID(CmReceptacleTemplateID p)
            {
                // Takes over p.m_val; p must not be null.
                m_val = p.m_val;
            }

            /// <summary>
            /// CmReceptacleTemplateID
            /// </summary>
            internal CmReceptacleTemplateID(long val)
            {
                // Accepts any long, including 0 and negatives, without checks.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public CmReceptacleTemplateID Copy()
            {
                // Builds the result through the copy constructor, so both keys start with equal
                // m_val.
                return new CmReceptacleTemplateID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema is exposed.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // The conversion runs before m_val is touched, so malformed text such as "abc"
                // throws FormatException and leaves this key as it was.
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                // Wraps the number in a new CmReceptacleTemplateID and stores it in m_val.
                m_val = new CmReceptacleTemplateID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Emits m_val.ToString() as bare text inside the serializer's element.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// CmTemplateClassExclusionID
        /// </summary>
        public class CmTemplateClassExclusionID : BaseDbKey<long>, IXmlSerializable
        {
            /// <summary>
            /// CmTemplateClassExclusionID
            /// </summary>
            public CmTemplateClassExclusionID()
            { }

            /// <summary>
            /// CmTemplateClassExclusionID
            /// </summary>
            public CmTemplateClassExclusionID(CmTemplateClassExclusionID p)
            {
                // Copies the value field from p; a null p throws NullReferenceException.
                m_val = p.m_val;
            }

            /// <summary>
            /// CmTemplateClassExclusionID
            /// </summary>
            internal CmTemplateClassExclusionID(long val)
            {
                // Internal constructor for wrapping a raw long; the value is not checked.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public CmTemplateClassExclusionID Copy()
            {
                // Shorthand for new CmTemplateClassExclusionID(this).
                return new CmTemplateClassExclusionID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema is supplied for serialization.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Converts the element text to a long: "0" gives 0 and "-9223372036854775808"
                // gives long.MinValue, while one step lower overflows and throws.
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                // A new CmTemplateClassExclusionID made from the parsed value becomes this key's
                // m_val.
                m_val = new CmTemplateClassExclusionID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Writes text only, no element.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// CmTemplateClassID
        /// </summary>
        public class CmTemplateClassID : BaseDbKey<long>, IXmlSerializable
        {
            /// <summary>
            /// CmTemplateClassID
            /// </summary>
            public CmTemplateClassID()
            { }

            /// <summary>
            /// CmTemplateClassID
            /// </summary>
            public CmTemplateClassID(CmTemplateClassID p)
            {
                // Duplicates p.m_val; p cannot be null.
                m_val = p.m_val;
            }

            /// <summary>
            /// CmTemplateClassID
            /// </summary>
            internal CmTemplateClassID(long val)
            {
                // Stores the given long as is; only this assembly can call it.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public CmTemplateClassID Copy()
            {
                // Copy returns a distinct object built by the copy constructor, with the same
                // m_val.
                return new CmTemplateClassID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Reads the element's text whole, so markup inside the key element is not accepted
                // and causes an XmlException. Plain text is then converted to a long.
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                // The freshly parsed number goes into m_val by way of a new CmTemplateClassID.
                m_val = new CmTemplateClassID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // m_val.ToString() becomes the element content.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// CmTemplatePARLevelID
        /// </summary>
        public class CmTemplatePARLevelID : BaseDbKey<long>, IXmlSerializable
        {
            /// <summary>
            /// CmTemplatePARLevelID
            /// </summary>
            public CmTemplatePARLevelID()
            { }

            /// <summary>
            /// CmTemplatePARLevelID
            /// </summary>
            public CmTemplatePARLevelID(CmTemplatePARLevelID p)
            {
                // Copies m_val from p; a null p throws before assignment.
                m_val = p.m_val;
            }

            /// <summary>
            /// CmTemplatePARLevelID
            /// </summary>
            internal CmTemplatePARLevelID(long val)
            {
                // Unchecked internal wrap of a long.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public CmTemplatePARLevelID Copy()
            {
                // Delegates to the copy constructor.
                return new CmTemplatePARLevelID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // Returns no schema.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Like the other long keys, this converts the element's text with Convert.ToInt64.
                // For example, "  250 " becomes 250, and "2.5e2" throws FormatException because
                // exponent notation is not an integer form.
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                // Assigns a new CmTemplatePARLevelID carrying the parsed value to m_val.
                m_val = new CmTemplatePARLevelID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Writes only the text of m_val.ToString().
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// CmVendorID
        /// </summary>
        public class CmVendorID : BaseDbKey<long>, IXmlSerializable
        {
            /// <summary>
            /// CmVendorID
            /// </summary>
            public CmVendorID()
            { }

            /// <summary>
            /// CmVendorID
            /// </summary>
            public CmVendorID(CmVendorID p)
            {
                // Takes m_val from an existing CmVendorID; p must be non-null.
                m_val = p.m_val;
            }

            /// <summary>
            /// CmVendorID
            /// </summary>
            internal CmVendorID(long val)
            {
                // Internal; stores any long without validation.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public CmVendorID Copy()
            {
                // Produces an equal-valued key through the copy constructor.
                return new CmVendorID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema is published for this key.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Consumes the whole element and converts its text to a long. Empty content throws
                // FormatException, and too-large content throws OverflowException.
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                // Wraps the result in a new CmVendorID stored in m_val, after the parse has
                // succeeded.
                m_val = new CmVendorID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Text content only; the enclosing tags come from the serializer.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// ComboGroupDetailID
        /// </summary>
        public class ComboGroupDetailID : BaseDbKey<int>, IXmlSerializable
        {
            /// <summary>
            /// ComboGroupDetailID
            /// </summary>
            public ComboGroupDetailID()
            { }

            /// <summary>
            /// ComboGroupDetailID
            /// </summary>
            public ComboGroupDetailID(ComboGroupDetailID p)
            {
                // This key is int-based; the copy constructor takes p.m_val unchanged, and p must
                // not be null.
                m_val = p.m_val;
            }

            /// <summary>
            /// ComboGroupDetailID
            /// </summary>
            internal ComboGroupDetailID(int val)
            {
                // Takes an int, so the value lies in -2147483648 to 2147483647; nothing else is
                // checked.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public ComboGroupDetailID Copy()
            {
                // Returns a new ComboGroupDetailID with the same m_val via the copy constructor.
                return new ComboGroupDetailID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Unlike the long keys, this uses Convert.ToInt32. "2147483647" parses, but
                // "2147483648" throws OverflowException, even though the long keys would accept
                // it.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                // Stores a new ComboGroupDetailID holding the int in m_val, only after a
                // successful parse.
                m_val = new ComboGroupDetailID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Emits m_val.ToString() as the element's text.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// ComboGroupDetailPriceID
        /// </summary>
        public class ComboGroupDetailPriceID : BaseDbKey<int>, IXmlSerializable
        {
            /// <summary>
            /// ComboGroupDetailPriceID
            /// </summary>
            public ComboGroupDetailPriceID()
            { }

            /// <summary>
            /// ComboGroupDetailPriceID
            /// </summary>
            public ComboGroupDetailPriceID(ComboGroupDetailPriceID p)
            {
                // Copies the int m_val from p; p must be non-null.
                m_val = p.m_val;
            }

            /// <summary>
            /// ComboGroupDetailPriceID
            /// </summary>
            internal ComboGroupDetailPriceID(int val)
            {
                // Internal int wrap with no validation.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public ComboGroupDetailPriceID Copy()
            {
                // Delegates to the copy constructor.
                return new ComboGroupDetailPriceID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema is supplied.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Converts the element text to an int. For example, "-15" becomes -15 and " 8 "
                // becomes 8; "8.0" throws FormatException.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                // Replaces m_val with a new ComboGroupDetailPriceID built from the parsed int.
                m_val = new ComboGroupDetailPriceID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Text only, inside the serializer's element.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// ComboGroupID
        /// </summary>
        public class ComboGroupID : BaseDbKey<int>, IXmlSerializable
        {
            /// <summary>
            /// ComboGroupID
            /// </summary>
            public ComboGroupID()
            { }

            /// <summary>
            /// ComboGroupID
            /// </summary>
            public ComboGroupID(ComboGroupID p)
            {
                // Takes p.m_val; a null p throws NullReferenceException.
                m_val = p.m_val;
            }

            /// <summary>
            /// ComboGroupID
            /// </summary>
            internal ComboGroupID(int val)
            {
                // Any int is accepted, including 0.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public ComboGroupID Copy()
            {
                // Same as new ComboGroupID(this).
                return new ComboGroupID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Reads and consumes the element, then parses its text as a 32-bit integer. Values
                // outside the int range throw OverflowException.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                // The int reaches m_val through a new ComboGroupID.
                m_val = new ComboGroupID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Writes m_val.ToString() as text.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// ComboGroupPriceID
        /// </summary>
        public class ComboGroupPriceID : BaseDbKey<int>, IXmlSerializable
        {
            /// <summary>
            /// ComboGroupPriceID
            /// </summary>
            public ComboGroupPriceID()
            { }

            /// <summary>
            /// ComboGroupPriceID
            /// </summary>
            public ComboGroupPriceID(ComboGroupPriceID p)
            {
                // Copies m_val from p, which must not be null.
                m_val = p.m_val;
            }

            /// <summary>
            /// ComboGroupPriceID
            /// </summary>
            internal ComboGroupPriceID(int val)
            {
                // Internal; stores the int unchecked.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public ComboGroupPriceID Copy()
            {
                // Produces an equal-valued copy through the copy constructor.
                return new ComboGroupPriceID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema is offered.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // For <Key>12</Key>, the string "12" is read and converted to the int 12; an empty
                // element throws FormatException.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                // Assigns a new ComboGroupPriceID holding the parsed int to m_val.
                m_val = new ComboGroupPriceID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Content only; no tags are written here.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// ComboGroupSubstitutionId
        /// </summary>
        public class ComboGroupSubstitutionId : BaseDbKey<long>, IXmlSerializable
        {
            /// <summary>
            /// ComboGroupSubstitutionId
            /// </summary>
            public ComboGroupSubstitutionId()
            { }

            /// <summary>
            /// ComboGroupSubstitutionId
            /// </summary>
            public ComboGroupSubstitutionId(ComboGroupSubstitutionId p)
            {
                // Unlike its int-based Combo neighbours, this key wraps a long; the copy
                // constructor takes p.m_val as is.
                m_val = p.m_val;
            }

            /// <summary>
            /// ComboGroupSubstitutionId
            /// </summary>
            internal ComboGroupSubstitutionId(long val)
            {
                // Stores any long without checks; the constructor is internal.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public ComboGroupSubstitutionId Copy()
            {
                // Delegates to the copy constructor.
                return new ComboGroupSubstitutionId(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Parses with Convert.ToInt64, so "3000000000" is accepted here although the
                // int-based Combo keys would throw OverflowException for it.
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                // Wraps the parsed long in a new ComboGroupSubstitutionId and stores it in m_val.
                m_val = new ComboGroupSubstitutionId(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Writes m_val.ToString() as text content.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// ComboID
        /// </summary>
        public class ComboID : BaseDbKey<int>, IXmlSerializable
        {
            /// <summary>
            /// ComboID
            /// </summary>
            public ComboID()
            { }

            /// <summary>
            /// ComboID
            /// </summary>
            public ComboID(ComboID p)
            {
                // Takes over p.m_val; p must not be null.
                m_val = p.m_val;
            }

            /// <summary>
            /// ComboID
            /// </summary>
            internal ComboID(int val)
            {
                // Internal int wrap; no range or sign check.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public ComboID Copy()
            {
                // Returns a new ComboID with the same m_val.
                return new ComboID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Consumes the element and converts its text with Convert.ToInt32. Whitespace and
                // a sign are allowed, and decimals or thousands separators throw FormatException.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                // m_val is set through a new ComboID, so a failed parse above leaves it unchanged.
                m_val = new ComboID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // m_val.ToString() is written as the element's text.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// ComboSideID
        /// </summary>
        public class ComboSideID : BaseDbKey<int>, IXmlSerializable
        {
            /// <summary>
            /// ComboSideID
            /// </summary>
            public ComboSideID()
            { }

            /// <summary>
            /// ComboSideID
            /// </summary>
            public ComboSideID(ComboSideID p)
            {
                // Copies m_val from p; a null p throws.
                m_val = p.m_val;
            }

            /// <summary>
            /// ComboSideID
            /// </summary>
            internal ComboSideID(int val)
            {
                // Stores the int as given; callable only inside this assembly.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public ComboSideID Copy()
            {
                // Delegates to the copy constructor.
                return new ComboSideID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Parses the element text as an int. "2147483647" succeeds; "99999999999" throws
                // OverflowException.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                // Stores a new ComboSideID built from the parsed number in m_val.
                m_val = new ComboSideID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Text only, with tags left to the serializer.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// ComponentCondimentID
        /// </summary>
        public class ComponentCondimentID : BaseDbKey<long>, IXmlSerializable
        {
            /// <summary>
            /// ComponentCondimentID
            /// </summary>
            public ComponentCondimentID()
            { }

            /// <summary>
            /// ComponentCondimentID
            /// </summary>
            public ComponentCondimentID(ComponentCondimentID p)
            {
                // This key wraps a long; the copy constructor copies p.m_val, and p must be
                // non-null.
                m_val = p.m_val;
            }

            /// <summary>
            /// ComponentCondimentID
            /// </summary>
            internal ComponentCondimentID(long val)
            {
                // Internal, unchecked storage of a long.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public ComponentCondimentID Copy()
            {
                // Equal-valued copy via the copy constructor.
                return new ComponentCondimentID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema is supplied.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Converts the element's text with Convert.ToInt64 after consuming the element
                // through its end tag.
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                // The number is wrapped in a new ComponentCondimentID and assigned to m_val.
                m_val = new ComponentCondimentID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Writes m_val.ToString() without any element.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// ComponentID
        /// </summary>
        public class ComponentID : BaseDbKey<long>, IXmlSerializable
        {
            /// <summary>
            /// ComponentID
            /// </summary>
            public ComponentID()
            { }

            /// <summary>
            /// ComponentID
            /// </summary>
            public ComponentID(ComponentID p)
            {
                // Copies p.m_val; a null p throws NullReferenceException.
                m_val = p.m_val;
            }

            /// <summary>
            /// ComponentID
            /// </summary>
            internal ComponentID(long val)
            {
                // Wraps any long, including negatives, without checks.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public ComponentID Copy()
            {
                // Same as new ComponentID(this).
                return new ComponentID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // For example, "   77" parses to 77. "seventy" and "" both throw FormatException
                // before m_val changes.
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                // Assigns a new ComponentID holding the parsed long to m_val.
                m_val = new ComponentID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Content only.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// CondimentSetCondID
        /// </summary>
        public class CondimentSetCondID : BaseDbKey<long>, IXmlSerializable
        {
            /// <summary>
            /// CondimentSetCondID
            /// </summary>
            public CondimentSetCondID()
            { }

            /// <summary>
            /// CondimentSetCondID
            /// </summary>
            public CondimentSetCondID(CondimentSetCondID p)
            {
                // Takes m_val from p; p must be non-null.
                m_val = p.m_val;
            }

            /// <summary>
            /// CondimentSetCondID
            /// </summary>
            internal CondimentSetCondID(long val)
            {
                // Internal wrap of a raw long, stored unchecked.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public CondimentSetCondID Copy()
            {
                // Delegates to the copy constructor.
                return new CondimentSetCondID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Reads the element's text and converts it to a long; element children cause an
                // XmlException from the read.
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                // m_val becomes a new CondimentSetCondID built from the number.
                m_val = new CondimentSetCondID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Writes m_val.ToString() as text.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// CondimentSetID
        /// </summary>
        public class CondimentSetID : BaseDbKey<long>, IXmlSerializable
        {
            /// <summary>
            /// CondimentSetID
            /// </summary>
            public CondimentSetID()
            { }

            /// <summary>
            /// CondimentSetID
            /// </summary>
            public CondimentSetID(CondimentSetID p)
            {
                // Copies p.m_val; a null p throws.
                m_val = p.m_val;
            }

            /// <summary>
            /// CondimentSetID
            /// </summary>
            internal CondimentSetID(long val)
            {
                // Stores the long unchanged; internal to this assembly.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public CondimentSetID Copy()
            {
                // Returns an equal-valued CondimentSetID from the copy constructor.
                return new CondimentSetID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Converts the element text to a long: "5" gives 5, and "-0" gives 0.
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                // Replaces m_val with a new CondimentSetID holding the parsed value.
                m_val = new CondimentSetID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Text only; the serializer writes the element.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// ConfigID
        /// </summary>
        public class ConfigID : BaseDbKey<int>, IXmlSerializable
        {
            /// <summary>
            /// ConfigID
            /// </summary>
            public ConfigID()
            { }

            /// <summary>
            /// ConfigID
            /// </summary>
            public ConfigID(ConfigID p)
            {
                // An int-based key; the copy constructor takes p.m_val, and p must not be null.
                m_val = p.m_val;
            }

            /// <summary>
            /// ConfigID
            /// </summary>
            internal ConfigID(int val)
            {
                // Internal; any int is stored as given.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public ConfigID Copy()
            {
                // Delegates to the copy constructor.
                return new ConfigID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Parses the element's text as an int, throwing OverflowException above 2147483647
                // or below -2147483648.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                // Stores a new ConfigID built from the parsed int in m_val.
                m_val = new ConfigID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Writes m_val.ToString() as text content.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// ConfirmParamID
        /// </summary>
        public class ConfirmParamID : BaseDbKey<int>, IXmlSerializable
        {
            /// <summary>
            /// ConfirmParamID
            /// </summary>
            public ConfirmParamID()
            { }

            /// <summary>
            /// ConfirmParamID
            /// </summary>
            public ConfirmParamID(ConfirmParamID p)
            {
                // Copies m_val from p; p must be non-null.
                m_val = p.m_val;
            }

            /// <summary>
            /// ConfirmParamID
            /// </summary>
            internal ConfirmParamID(int val)
            {
                // Unchecked internal wrap of an int.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public ConfirmParamID Copy()
            {
                // Same as new ConfirmParamID(this).
                return new ConfirmParamID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Consumes the element and converts its trimmed text to an int; an empty element
                // throws FormatException.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                // m_val is replaced by a new ConfirmParamID only after the parse succeeds.
                m_val = new ConfirmParamID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // m_val.ToString() is written as the element's text.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// ContentDataID
        /// </summary>
        public class ContentDataID : BaseDbKey<long>, IXmlSerializable
        {
            /// <summary>
            /// ContentDataID
            /// </summary>
            public ContentDataID()
            { }

            /// <summary>
            /// ContentDataID
            /// </summary>
            public ContentDataID(ContentDataID p)
            {
                // This key wraps a long; the copy constructor takes p.m_val, and p must not be
                // null.
                m_val = p.m_val;
            }

            /// <summary>
            /// ContentDataID
            /// </summary>
            internal ContentDataID(long val)
            {
                // Stores any long unchecked; internal.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public ContentDataID Copy()
            {
                // Delegates to the copy constructor.
                return new ContentDataID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Converts with Convert.ToInt64, so values up to 9223372036854775807 are accepted.
                // For example, "4294967296" parses, where the int-based content keys would throw
                // OverflowException.
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                // Wraps the parsed long in a new ContentDataID and stores it in m_val.
                m_val = new ContentDataID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Text only.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// ContentGroupDataID
        /// </summary>
        public class ContentGroupDataID : BaseDbKey<int>, IXmlSerializable
        {
            /// <summary>
            /// ContentGroupDataID
            /// </summary>
            public ContentGroupDataID()
            { }

            /// <summary>
            /// ContentGroupDataID
            /// </summary>
            public ContentGroupDataID(ContentGroupDataID p)
            {
                // Copies the int m_val from p; p must be non-null.
                m_val = p.m_val;
            }

            /// <summary>
            /// ContentGroupDataID
            /// </summary>
            internal ContentGroupDataID(int val)
            {
                // Internal int wrap with no validation.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public ContentGroupDataID Copy()
            {
                // Equal-valued copy via the copy constructor.
                return new ContentGroupDataID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Reads the element's text and converts it to an int; "1e3" throws FormatException
                // because exponents are not accepted.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                // Assigns a new ContentGroupDataID built from the parsed int to m_val.
                m_val = new ContentGroupDataID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Writes m_val.ToString() as text content.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// ContentGroupID
        /// </summary>
        public class ContentGroupID : BaseDbKey<int>, IXmlSerializable
        {
            /// <summary>
            /// ContentGroupID
            /// </summary>
            public ContentGroupID()
            { }

            /// <summary>
            /// ContentGroupID
            /// </summary>
            public ContentGroupID(ContentGroupID p)
            {
                // Copies p.m_val; a null p throws NullReferenceException.
                m_val = p.m_val;
            }

            /// <summary>
            /// ContentGroupID
            /// </summary>
            internal ContentGroupID(int val)
            {
                // Stores the int unchecked; internal.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public ContentGroupID Copy()
            {
                // Delegates to the copy constructor.
                return new ContentGroupID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Parses the element's text as an int after consuming the element through its end
                // tag.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                // m_val becomes a new ContentGroupID holding the parsed number.
                m_val = new ContentGroupID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Text only; the tags are the serializer's.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// ContentID
        /// </summary>
        public class ContentID : BaseDbKey<long>, IXmlSerializable
        {
            /// <summary>
            /// ContentID
            /// </summary>
            public ContentID()
            { }

            /// <summary>
            /// ContentID
            /// </summary>
            public ContentID(ContentID p)
            {
                // This key is long-based; it copies p.m_val, and p must not be null.
                m_val = p.m_val;
            }

            /// <summary>
            /// ContentID
            /// </summary>
            internal ContentID(long val)
            {
                // Internal, unchecked storage of a long.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public ContentID Copy()
            {
                // Same as new ContentID(this).
                return new ContentID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Converts the element text with Convert.ToInt64; for example, "-42" becomes -42.
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                // Stores a new ContentID wrapping the parsed long in m_val.
                m_val = new ContentID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Writes m_val.ToString() as text.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// ContentTypeID
        /// </summary>
        public class ContentTypeID : BaseDbKey<int>, IXmlSerializable
        {
            /// <summary>
            /// ContentTypeID
            /// </summary>
            public ContentTypeID()
            { }

            /// <summary>
            /// ContentTypeID
            /// </summary>
            public ContentTypeID(ContentTypeID p)
            {
                // Copies m_val from p; p must be non-null.
                m_val = p.m_val;
            }

            /// <summary>
            /// ContentTypeID
            /// </summary>
            internal ContentTypeID(int val)
            {
                // Internal wrap of an int; no checks.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public ContentTypeID Copy()
            {
                // Delegates to the copy constructor.
                return new ContentTypeID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Parses the element's text as an int, so "300" becomes 300 and "300000000000"
                // throws OverflowException.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                // Replaces m_val with a new ContentTypeID built from the parsed int.
                m_val = new ContentTypeID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Content only.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// CredDrvID
        /// </summary>
        public class CredDrvID : BaseDbKey<int>, IXmlSerializable
        {
            /// <summary>
            /// CredDrvID
            /// </summary>
            public CredDrvID()
            { }

            /// <summary>
            /// CredDrvID
            /// </summary>
            public CredDrvID(CredDrvID p)
            {
                // Takes p.m_val; a null p throws.
                m_val = p.m_val;
            }

            /// <summary>
            /// CredDrvID
            /// </summary>
            internal CredDrvID(int val)
            {
                // Any int is stored as given; internal.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public CredDrvID Copy()
            {
                // Returns an equal-valued CredDrvID from the copy constructor.
                return new CredDrvID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Consumes the element and converts its text to an int; non-numeric text throws
                // FormatException.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                // m_val is set to a new CredDrvID made from the number.
                m_val = new CredDrvID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Writes m_val.ToString() as the element's text.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// CredDrvInstID
        /// </summary>
        public class CredDrvInstID : BaseDbKey<int>, IXmlSerializable
        {
            /// <summary>
            /// CredDrvInstID
            /// </summary>
            public CredDrvInstID()
            { }

            /// <summary>
            /// CredDrvInstID
            /// </summary>
            public CredDrvInstID(CredDrvInstID p)
            {
                // Copies m_val from p; p must not be null.
                m_val = p.m_val;
            }

            /// <summary>
            /// CredDrvInstID
            /// </summary>
            internal CredDrvInstID(int val)
            {
                // Unchecked internal int wrap.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public CredDrvInstID Copy()
            {
                // Delegates to the copy constructor.
                return new CredDrvInstID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Converts the element's text to an int; " 0 " parses to 0.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                // Assigns a new CredDrvInstID holding the parsed int to m_val.
                m_val = new CredDrvInstID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Text only.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// CredParamID
        /// </summary>
        public class CredParamID : BaseDbKey<int>, IXmlSerializable
        {
            /// <summary>
            /// CredParamID
            /// </summary>
            public CredParamID()
            { }

            /// <summary>
            /// CredParamID
            /// </summary>
            public CredParamID(CredParamID p)
            {
                // Copies p.m_val; a null p throws NullReferenceException.
                m_val = p.m_val;
            }

            /// <summary>
            /// CredParamID
            /// </summary>
            internal CredParamID(int val)
            {
                // Internal; stores the int as given.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public CredParamID Copy()
            {
                // Same as new CredParamID(this).
                return new CredParamID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Reads the whole element and parses its text as an int, throwing on empty,
                // non-integer or out-of-range text.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                // Stores a new CredParamID built from the parsed int in m_val.
                m_val = new CredParamID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Writes m_val.ToString() as text content.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// CurrConvID
        /// </summary>
        public class CurrConvID : BaseDbKey<int>, IXmlSerializable
        {
            /// <summary>
            /// CurrConvID
            /// </summary>
            public CurrConvID()
            { }

            /// <summary>
            /// CurrConvID
            /// </summary>
            public CurrConvID(CurrConvID p)
            {
                // Copies m_val from p; p must be non-null.
                m_val = p.m_val;
            }

            /// <summary>
            /// CurrConvID
            /// </summary>
            internal CurrConvID(int val)
            {
                // Internal int wrap; no range or sign check.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public CurrConvID Copy()
            {
                // Delegates to the copy constructor.
                return new CurrConvID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Converts the element's text to an int; for example, "17" becomes 17.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                // m_val is replaced by a new CurrConvID holding the number.
                m_val = new CurrConvID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Text only; the serializer owns the element.
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// CurrencyID
        /// </summary>
        public class CurrencyID : BaseDbKey<int>, IXmlSerializable
        {
            /// <summary>
            /// CurrencyID
            /// </summary>
            public CurrencyID()
            { }

            /// <summary>
            /// CurrencyID
            /// </summary>
            public CurrencyID(CurrencyID p)
            {
                // Copies p.m_val; p must not be null.
                m_val = p.m_val;
            }

            /// <summary>
            /// CurrencyID
            /// </summary>
            internal CurrencyID(int val)
            {
                // Still internal; outside this assembly, FromValue below wraps a raw int instead.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public CurrencyID Copy()
            {
                // Equal-valued copy via the copy constructor.
                return new CurrencyID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Parses the element's text as an int, throwing FormatException on empty or
                // non-numeric text and OverflowException outside the int range.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                // Stores a new CurrencyID wrapping the parsed int in m_val.
                m_val = new CurrencyID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Writes m_val.ToString() as text.
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// FromValue
            /// </summary>
            public static CurrencyID FromValue(int val)
            {
                // Public factory over the internal constructor, so code outside this assembly can
                // build a CurrencyID from a raw int. No validation is done, so FromValue(0) and
                // FromValue(-1) both return keys.
                return new CurrencyID(val);
            }

        }

        /// <summary>
        /// CurrInstID
        /// </summary>
        public class CurrInstID : BaseDbKey<int>, IXmlSerializable
        {
            /// <summary>
            /// CurrInstID
            /// </summary>
            public CurrInstID()
            { }

            /// <summary>
            /// CurrInstID
            /// </summary>
            public CurrInstID(CurrInstID p)
            {
                // Copies m_val from p; a null p throws NullReferenceException.
                m_val = p.m_val;
            }

            /// <summary>
            /// CurrInstID
            /// </summary>
            internal CurrInstID(int val)
            {
                // Internal; stores any int unchecked.
                m_val = val;
            }

            /// <summary>
            /// Copy
            /// </summary>
            public CurrInstID Copy()
            {
                // Delegates to the copy constructor.
                return new CurrInstID(this);
            }

            /// <summary>
            /// GetSchema
            /// </summary>
            public XmlSchema GetSchema()
            {
                // No schema.
                return null;
            }

            /// <summary>
            /// ReadXml
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Consumes the element and converts its text to an int. For example, "  9 "
                // becomes 9, and "9.5" throws FormatException.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                // Assigns a new CurrInstID built from the parsed int to m_val, only after the
                // parse succeeded.
                m_val = new CurrInstID(val);
            }

            /// <summary>
            /// WriteXml
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Writes m_val.ToString() as the element's text; the enclosing tags come from the
                // serializer.
                writer.WriteString(m_val.ToString());
            }
        }
    }
}
