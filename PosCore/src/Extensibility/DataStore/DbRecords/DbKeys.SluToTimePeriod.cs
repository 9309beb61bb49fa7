/*
 * Gives each kind of database identifier its own class nested in DbKey, each class holding an int
 * or long in the m_val field that comes from BaseDbKey. Most classes follow one pattern: a
 * parameterless constructor, a copy constructor with a matching Copy, an internal constructor from
 * a raw number, and IXmlSerializable members that write the number as element text and parse it
 * back. WriteXml writes only the text inside an element the caller opens, while ReadXml consumes
 * that whole element, so the two must be paired on the same element. Six keys add a public static
 * FromValue so code outside the assembly can build them from a number.
 */
using System;
using System.Xml;
using System.Xml.Serialization;


namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /*CODE_GEN_BEGIN, multiple key types*/
    public partial class DbKey
    {
        //==============================================================================

        public partial class SluID : BaseDbKey<int>
                                , IXmlSerializable
        {
            /// <summary>
            /// Returns a new SluID made through the copy constructor, so a later ReadXml on the
            /// copy replaces only the copy's field. The return type is SluID itself, so callers
            /// keep the specific key type without a cast.
            /// </summary>
            public SluID Copy() { return new SluID(this); }

            /// <summary>
            /// Null is the IXmlSerializable convention for publishing no schema; XmlSerializer then
            /// relies only on ReadXml and WriteXml for this type.
            /// </summary>
            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Reads all text of the current element and moves the reader past its end tag, then
            /// parses that string with Convert.ToInt32. The text 42 gives 42, and so does 42 with
            /// spaces around it. An empty element or text such as 4.5 throws FormatException, and
            /// 2147483648 throws OverflowException. In each case the exception comes before m_val
            /// is assigned.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int result = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new SluID(result);
            }

            /// <summary>
            /// Writes just the text of m_val.ToString() and no element of its own. The caller or
            /// XmlSerializer opens and closes the enclosing element, and ReadXml later consumes
            /// that same element whole, so a key holding 42 comes out as 42 between those tags.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
        //==============================================================================

        public class SrvPerTouchscrnID : BaseDbKey<int>
                                , IXmlSerializable
        {
            /// <summary>
            /// XmlSerializer needs a parameterless constructor to create the object before it calls
            /// ReadXml; until then the value stays at whatever BaseDbKey starts it at.
            /// </summary>
            public SrvPerTouchscrnID()
            {
            }

            /// <summary>
            /// Takes the stored value from p, so p must not be null; a null argument throws
            /// NullReferenceException at the field access.
            /// </summary>
            public SrvPerTouchscrnID(SrvPerTouchscrnID p) { m_val = p.m_val; }

            /// <summary>
            /// Internal, so only code in this assembly can wrap a raw int as this key; from
            /// outside, this class offers only copying an existing key or reading one from XML.
            /// </summary>
            internal SrvPerTouchscrnID(int val) { m_val = val; }

            public SrvPerTouchscrnID Copy() { return new SrvPerTouchscrnID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Parses the element text with Convert.ToInt32, so -5 reads as -5 and +8 as 8. Text
            /// such as 1,000 or 0x1F throws FormatException, because only an optional leading sign
            /// and surrounding whitespace are allowed.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int result = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new SrvPerTouchscrnID(result);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
        //==============================================================================

        public class StoredValueCardDescID : BaseDbKey<long>
                                , IXmlSerializable
        {
            public StoredValueCardDescID()
            {
            }

            public StoredValueCardDescID(StoredValueCardDescID p) { m_val = p.m_val; }

            /// <summary>
            /// Takes a long, so this key covers values up to 9223372036854775807, well past the int
            /// keys' limit of 2147483647.
            /// </summary>
            internal StoredValueCardDescID(long val) { m_val = val; }

            public StoredValueCardDescID Copy() { return new StoredValueCardDescID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Parses with Convert.ToInt64 rather than ToInt32, so the text 3000000000 reads as
            /// 3000000000 here, while the same text makes StoredValueCardID.ReadXml throw
            /// OverflowException. Empty text still throws FormatException.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long result = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new StoredValueCardDescID(result);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
        //==============================================================================

        public class StoredValueCardID : BaseDbKey<int>
                                , IXmlSerializable
        {
            public StoredValueCardID()
            {
            }

            public StoredValueCardID(StoredValueCardID p) { m_val = p.m_val; }

            internal StoredValueCardID(int val) { m_val = val; }

            /// <summary>
            /// The copy holds the same value but is a separate object, so a ReadXml on one assigns
            /// only that object's m_val.
            /// </summary>
            public StoredValueCardID Copy() { return new StoredValueCardID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// The null namespace resolver is enough because the content is requested as a plain
            /// string. The numeric conversion is left to Convert.ToInt32, so its whitespace and
            /// sign rules apply rather than XML Schema ones.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int result = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new StoredValueCardID(result);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
        //==============================================================================

        public class StringID : BaseDbKey<long>
                                , IXmlSerializable
        {
            public StringID()
            {
            }

            public StringID(StringID p) { m_val = p.m_val; }

            /// <summary>
            /// Stores the long as given with no range check, so 0 and negative numbers become keys
            /// too.
            /// </summary>
            internal StringID(long val) { m_val = val; }

            public StringID Copy() { return new StringID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Element text -9000000000 parses here because Int64 holds it. The lowest accepted
            /// value is -9223372036854775808; anything lower throws OverflowException.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long result = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new StringID(result);
            }

            /// <summary>
            /// Round trip: a key holding 5000000000 writes 5000000000 as element text, and ReadXml
            /// on that element parses it back to the same number.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
        //==============================================================================

        public class StringNumberID : BaseDbKey<long>
                                , IXmlSerializable
        {
            public StringNumberID()
            {
            }

            public StringNumberID(StringNumberID p) { m_val = p.m_val; }

            internal StringNumberID(long val) { m_val = val; }

            /// <summary>
            /// Returns StringNumberID, not BaseDbKey, so the copy can be passed straight to members
            /// typed for this key.
            /// </summary>
            public StringNumberID Copy() { return new StringNumberID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// The reader must sit on this key's element when called, and afterwards it sits on the
            /// node after the end tag. A caller reading several keys in a row must therefore not
            /// advance the reader between them.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long result = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new StringNumberID(result);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
        //==============================================================================

        public class SubMenuLvlID : BaseDbKey<int>
                                , IXmlSerializable
        {
            public SubMenuLvlID()
            {
            }

            public SubMenuLvlID(SubMenuLvlID p) { m_val = p.m_val; }

            /// <summary>
            /// Raw-int constructor, kept internal; the value goes into m_val unvalidated, so any
            /// int, including 0 and negatives, becomes a key.
            /// </summary>
            internal SubMenuLvlID(int val) { m_val = val; }

            public SubMenuLvlID Copy() { return new SubMenuLvlID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                // ReadElementContentAs skips comments and processing instructions inside the
                // element, so an element holding a comment and then 12 still reads as 12. A child
                // element inside throws XmlException.
                int result = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new SubMenuLvlID(result);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
        //==============================================================================

        public class SvcChgDtlID : BaseDbKey<long>
                                , IXmlSerializable
        {
            public SvcChgDtlID()
            {
            }

            public SvcChgDtlID(SvcChgDtlID p) { m_val = p.m_val; }

            internal SvcChgDtlID(long val) { m_val = val; }

            public SvcChgDtlID Copy() { return new SvcChgDtlID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Long parse: 9223372036854775807 is the largest element text accepted.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long result = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new SvcChgDtlID(result);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// Public factory over the internal constructor, letting code outside this assembly
            /// build a key from a raw long. FromValue(7) returns a new object holding 7 on every
            /// call, never a shared instance.
            /// </summary>
            public static SvcChgDtlID FromValue(long val)
            {
                return new SvcChgDtlID(val);
            }
        }
        //==============================================================================

        public class SvcChgID : BaseDbKey<int>
                                , IXmlSerializable
        {
            public SvcChgID()
            {
            }

            /// <summary>
            /// Copy delegates to this constructor, so both yield the same value.
            /// </summary>
            public SvcChgID(SvcChgID p) { m_val = p.m_val; }

            internal SvcChgID(int val) { m_val = val; }

            public SvcChgID Copy() { return new SvcChgID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int result = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new SvcChgID(result);
            }

            /// <summary>
            /// Code that calls WriteXml directly, rather than through XmlSerializer, must write the
            /// start and end element around it itself; otherwise ReadXml has no element to read.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
        //==============================================================================

        public class SvcChgItmzrID : BaseDbKey<int>
                                , IXmlSerializable
        {
            public SvcChgItmzrID()
            {
            }

            public SvcChgItmzrID(SvcChgItmzrID p) { m_val = p.m_val; }

            internal SvcChgItmzrID(int val) { m_val = val; }

            public SvcChgItmzrID Copy() { return new SvcChgItmzrID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Accepts element text from -2147483648 up to 2147483647.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int result = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new SvcChgItmzrID(result);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// Int counterpart of SvcChgDtlID.FromValue: it builds a fresh key from a raw int for
            /// code outside this assembly, which cannot call the internal constructor.
            /// </summary>
            public static SvcChgItmzrID FromValue(int val)
            {
                return new SvcChgItmzrID(val);
            }
        }
        //==============================================================================

        public class SvcChgItmzrSvcChgID : BaseDbKey<int>
                                , IXmlSerializable
        {
            public SvcChgItmzrSvcChgID()
            {
            }

            public SvcChgItmzrSvcChgID(SvcChgItmzrSvcChgID p) { m_val = p.m_val; }

            /// <summary>
            /// Within the assembly, this is the direct way to turn a plain int into this key type.
            /// </summary>
            internal SvcChgItmzrSvcChgID(int val) { m_val = val; }

            public SvcChgItmzrSvcChgID Copy() { return new SvcChgItmzrSvcChgID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Text such as 12abc throws FormatException only after the reader has already moved
            /// past the element, so the caller cannot re-read that element.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int result = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new SvcChgItmzrSvcChgID(result);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
        //==============================================================================

        public class SvcChgMainMenuLvlID : BaseDbKey<int>
                                , IXmlSerializable
        {
            public SvcChgMainMenuLvlID()
            {
            }

            /// <summary>
            /// Accepts only this same class, so a SvcChgMainMenuLvlID cannot be built here from a
            /// different key class.
            /// </summary>
            public SvcChgMainMenuLvlID(SvcChgMainMenuLvlID p) { m_val = p.m_val; }

            internal SvcChgMainMenuLvlID(int val) { m_val = val; }

            public SvcChgMainMenuLvlID Copy() { return new SvcChgMainMenuLvlID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int result = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new SvcChgMainMenuLvlID(result);
            }

            /// <summary>
            /// A key holding 0 writes the text 0, and reading it back gives 0 again, so zero
            /// survives the round trip like any other value.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
        //==============================================================================

        public class SvcChgOrdDvcID : BaseDbKey<int>
                                , IXmlSerializable
        {
            public SvcChgOrdDvcID()
            {
            }

            public SvcChgOrdDvcID(SvcChgOrdDvcID p) { m_val = p.m_val; }

            /// <summary>
            /// Internal, so outside the assembly this key can only be copied or read from XML.
            /// </summary>
            internal SvcChgOrdDvcID(int val) { m_val = val; }

            public SvcChgOrdDvcID Copy() { return new SvcChgOrdDvcID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// The text +15 with spaces around it reads as 15. A leading plus sign is accepted, but
            /// a trailing one, as in 15+, throws FormatException.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int result = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new SvcChgOrdDvcID(result);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
        //==============================================================================

        public class SvcChgSubMenuLvlID : BaseDbKey<int>
                                , IXmlSerializable
        {
            public SvcChgSubMenuLvlID()
            {
            }

            public SvcChgSubMenuLvlID(SvcChgSubMenuLvlID p) { m_val = p.m_val; }

            internal SvcChgSubMenuLvlID(int val) { m_val = val; }

            /// <summary>
            /// The copy is a distinct object, so a reference comparison with the original gives
            /// false even though their values match.
            /// </summary>
            public SvcChgSubMenuLvlID Copy() { return new SvcChgSubMenuLvlID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Reads the int written by WriteXml back through Convert.ToInt32, so 99 round-trips
            /// unchanged.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int result = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new SvcChgSubMenuLvlID(result);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
        //==============================================================================

        public class SystemTemplateID : BaseDbKey<int>
                                , IXmlSerializable
        {
            public SystemTemplateID()
            {
            }

            /// <summary>
            /// Reads p.m_val directly, which works because p is the same class; a null p throws
            /// NullReferenceException.
            /// </summary>
            public SystemTemplateID(SystemTemplateID p) { m_val = p.m_val; }

            internal SystemTemplateID(int val) { m_val = val; }

            public SystemTemplateID Copy() { return new SystemTemplateID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// An empty element throws FormatException. ReadElementContentAs returns an empty
            /// string rather than null for it, and Convert.ToInt32 rejects an empty string,
            /// although it would turn null into 0.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int result = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new SystemTemplateID(result);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
        //==============================================================================

        public class TaiwanGuiID : BaseDbKey<int>
                                , IXmlSerializable
        {
            public TaiwanGuiID()
            {
            }

            public TaiwanGuiID(TaiwanGuiID p) { m_val = p.m_val; }

            /// <summary>
            /// Internal raw-int constructor, alongside the public parameterless one that
            /// XmlSerializer uses.
            /// </summary>
            internal TaiwanGuiID(int val) { m_val = val; }

            public TaiwanGuiID Copy() { return new TaiwanGuiID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int result = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new TaiwanGuiID(result);
            }

            /// <summary>
            /// Writes the decimal text of m_val, for example -3 as -3, which ReadXml accepts since
            /// a leading minus sign is allowed.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
        //==============================================================================

        public class TaxBrkPtID : BaseDbKey<int>
                                , IXmlSerializable
        {
            public TaxBrkPtID()
            {
            }

            public TaxBrkPtID(TaxBrkPtID p) { m_val = p.m_val; }

            /// <summary>
            /// This class declares no FromValue, so code outside the assembly cannot use it to
            /// build a key from a raw int.
            /// </summary>
            internal TaxBrkPtID(int val) { m_val = val; }

            public TaxBrkPtID Copy() { return new TaxBrkPtID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Whitespace inside the number, as in 1 2, throws FormatException; only whitespace
            /// before or after the digits is ignored.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int result = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new TaxBrkPtID(result);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
        //==============================================================================

        public class TaxClassID : BaseDbKey<int>
                                , IXmlSerializable
        {
            public TaxClassID()
            {
            }

            public TaxClassID(TaxClassID p) { m_val = p.m_val; }

            internal TaxClassID(int val) { m_val = val; }

            /// <summary>
            /// Yields another TaxClassID with the same value, so ReadXml can fill the copy without
            /// touching the key it came from.
            /// </summary>
            public TaxClassID Copy() { return new TaxClassID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// A value such as 2147483648, which only fits a long, throws OverflowException here.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int result = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new TaxClassID(result);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
        //==============================================================================

        public class TaxClassTaxID : BaseDbKey<int>
                                , IXmlSerializable
        {
            public TaxClassTaxID()
            {
            }

            public TaxClassTaxID(TaxClassTaxID p) { m_val = p.m_val; }

            /// <summary>
            /// Stores the int without any range check, so the key accepts the full range from
            /// -2147483648 to 2147483647.
            /// </summary>
            internal TaxClassTaxID(int val) { m_val = val; }

            public TaxClassTaxID Copy() { return new TaxClassTaxID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Parsing happens after the reader has consumed the element. On FormatException or
            /// OverflowException the reader has already advanced, and this key keeps its earlier
            /// value.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int result = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new TaxClassTaxID(result);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
        //==============================================================================

        public class TaxID : BaseDbKey<int>
                                , IXmlSerializable
        {
            public TaxID()
            {
            }

            public TaxID(TaxID p) { m_val = p.m_val; }

            /// <summary>
            /// Internal constructor from int; outside the assembly, a TaxID comes only from copying
            /// or XML deserialisation.
            /// </summary>
            internal TaxID(int val) { m_val = val; }

            public TaxID Copy() { return new TaxID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Leading zeros are allowed, so 07 reads as 7, and WriteXml would later write it back
            /// as 7.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int result = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new TaxID(result);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
        //==============================================================================

        public class TaxParamID : BaseDbKey<int>
                                , IXmlSerializable
        {
            public TaxParamID()
            {
            }

            public TaxParamID(TaxParamID p) { m_val = p.m_val; }

            internal TaxParamID(int val) { m_val = val; }

            /// <summary>
            /// Returns a TaxParamID rather than the BaseDbKey base, so the specific key type is
            /// kept.
            /// </summary>
            public TaxParamID Copy() { return new TaxParamID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int result = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new TaxParamID(result);
            }

            /// <summary>
            /// Writes exactly the text that ReadXml parses, so 250 goes out as 250 and comes back
            /// as 250.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
        //==============================================================================

        public class TeamDtlID : BaseDbKey<long>
                                , IXmlSerializable
        {
            public TeamDtlID()
            {
            }

            public TeamDtlID(TeamDtlID p) { m_val = p.m_val; }

            internal TeamDtlID(long val) { m_val = val; }

            public TeamDtlID Copy() { return new TeamDtlID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Convert.ToInt64 reads 4294967296 correctly, though that text would overflow any int
            /// key in this file.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long result = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new TeamDtlID(result);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// Public factory wrapping the internal long constructor, so callers outside the
            /// assembly can create a TeamDtlID; each call returns a new object.
            /// </summary>
            public static TeamDtlID FromValue(long val)
            {
                return new TeamDtlID(val);
            }
        }
        //==============================================================================

        public class TenderMediaPreambleID : BaseDbKey<int>
                                , IXmlSerializable
        {
            public TenderMediaPreambleID()
            {
            }

            public TenderMediaPreambleID(TenderMediaPreambleID p) { m_val = p.m_val; }

            /// <summary>
            /// With no FromValue here, outside code can obtain this key only by copying one or
            /// reading XML.
            /// </summary>
            internal TenderMediaPreambleID(int val) { m_val = val; }

            public TenderMediaPreambleID Copy() { return new TenderMediaPreambleID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Text with a decimal point, such as 3.0, throws FormatException rather than rounding,
            /// because the string is parsed as an integer.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int result = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new TenderMediaPreambleID(result);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
        //==============================================================================

        public class TendMedDtlID : BaseDbKey<long>
                                , IXmlSerializable
        {
            public TendMedDtlID()
            {
            }

            public TendMedDtlID(TendMedDtlID p) { m_val = p.m_val; }

            internal TendMedDtlID(long val) { m_val = val; }

            public TendMedDtlID Copy() { return new TendMedDtlID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// The text must fit Int64, and thousands separators, as in 1,500, throw
            /// FormatException.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long result = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new TendMedDtlID(result);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// Public route to the internal constructor with no range check, so FromValue(0) and
            /// FromValue(-1) are accepted too.
            /// </summary>
            public static TendMedDtlID FromValue(long val)
            {
                return new TendMedDtlID(val);
            }
        }
        //==============================================================================

        public class TendMedID : BaseDbKey<int>
                                , IXmlSerializable
        {
            public TendMedID()
            {
            }

            public TendMedID(TendMedID p) { m_val = p.m_val; }

            /// <summary>
            /// Inside the assembly, builds a TendMedID straight from an int. Two keys built from
            /// the same number are separate objects holding equal values.
            /// </summary>
            internal TendMedID(int val) { m_val = val; }

            public TendMedID Copy() { return new TendMedID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// A CDATA section holding 5 reads the same as plain text 5, because
            /// ReadElementContentAs joins text and CDATA content.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int result = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new TendMedID(result);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
        //==============================================================================

        public class TendMedMainMenuLvlID : BaseDbKey<int>
                                , IXmlSerializable
        {
            public TendMedMainMenuLvlID()
            {
            }

            /// <summary>
            /// Copy calls this constructor, so both yield the same stored value.
            /// </summary>
            public TendMedMainMenuLvlID(TendMedMainMenuLvlID p) { m_val = p.m_val; }

            internal TendMedMainMenuLvlID(int val) { m_val = val; }

            public TendMedMainMenuLvlID Copy() { return new TendMedMainMenuLvlID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// -2147483648 is accepted, while -2147483649 throws OverflowException.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int result = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new TendMedMainMenuLvlID(result);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
        //==============================================================================

        public class TendMedOrdDvcDisID : BaseDbKey<int>
                                , IXmlSerializable
        {
            public TendMedOrdDvcDisID()
            {
            }

            public TendMedOrdDvcDisID(TendMedOrdDvcDisID p) { m_val = p.m_val; }

            /// <summary>
            /// Internal raw-int constructor; outside code must go through XML or an existing key to
            /// get a TendMedOrdDvcDisID.
            /// </summary>
            internal TendMedOrdDvcDisID(int val) { m_val = val; }

            public TendMedOrdDvcDisID Copy() { return new TendMedOrdDvcDisID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int result = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new TendMedOrdDvcDisID(result);
            }

            /// <summary>
            /// Must be called inside an open element, since it writes no start or end tag;
            /// XmlSerializer supplies that element itself.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
        //==============================================================================

        public class TendMedOrdDvcID : BaseDbKey<int>
                                , IXmlSerializable
        {
            public TendMedOrdDvcID()
            {
            }

            public TendMedOrdDvcID(TendMedOrdDvcID p) { m_val = p.m_val; }

            internal TendMedOrdDvcID(int val) { m_val = val; }

            /// <summary>
            /// Returns a fresh TendMedOrdDvcID on each call, never this instance.
            /// </summary>
            public TendMedOrdDvcID Copy() { return new TendMedOrdDvcID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Only decimal digits are parsed, so hexadecimal text such as 0x10 throws
            /// FormatException.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int result = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new TendMedOrdDvcID(result);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
        //==============================================================================

        public class TendMedSubMenuLvlID : BaseDbKey<int>
                                , IXmlSerializable
        {
            public TendMedSubMenuLvlID()
            {
            }

            public TendMedSubMenuLvlID(TendMedSubMenuLvlID p) { m_val = p.m_val; }

            internal TendMedSubMenuLvlID(int val) { m_val = val; }

            public TendMedSubMenuLvlID Copy() { return new TendMedSubMenuLvlID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// The content is fetched as a string and converted afterwards, so XML Schema int rules
            /// do not apply here; Convert.ToInt32's rules decide instead.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int result = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new TendMedSubMenuLvlID(result);
            }

            /// <summary>
            /// Writes the int's decimal text, for example 31 as 31, with no wrapper element.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
        //==============================================================================

        public class TendMedTaxExmptID : BaseDbKey<int>
                                , IXmlSerializable
        {
            public TendMedTaxExmptID()
            {
            }

            public TendMedTaxExmptID(TendMedTaxExmptID p) { m_val = p.m_val; }

            /// <summary>
            /// Stores the given int as is, with no validation.
            /// </summary>
            internal TendMedTaxExmptID(int val) { m_val = val; }

            public TendMedTaxExmptID Copy() { return new TendMedTaxExmptID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// An element containing a nested child element throws XmlException before any number
            /// is parsed.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int result = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new TendMedTaxExmptID(result);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
        //==============================================================================

        public class TextDtlID : BaseDbKey<long>
                                , IXmlSerializable
        {
            public TextDtlID()
            {
            }

            public TextDtlID(TextDtlID p) { m_val = p.m_val; }

            internal TextDtlID(long val) { m_val = val; }

            public TextDtlID Copy() { return new TextDtlID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Text such as 12345678901 fits a long and reads back as 12345678901.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long result = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new TextDtlID(result);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// Public factory for code outside the assembly, returning a new TextDtlID built
            /// through the internal long constructor.
            /// </summary>
            public static TextDtlID FromValue(long val)
            {
                return new TextDtlID(val);
            }
        }
        //==============================================================================

        public class TillDetailID : BaseDbKey<int>
                                , IXmlSerializable
        {
            public TillDetailID()
            {
            }

            public TillDetailID(TillDetailID p) { m_val = p.m_val; }

            internal TillDetailID(int val) { m_val = val; }

            public TillDetailID Copy() { return new TillDetailID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// The element WriteXml writes for 17 reads back as 17.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int result = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new TillDetailID(result);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// One of only two int-based keys in this file with a public FromValue, SvcChgItmzrID
            /// being the other; it builds a new key from the int on each call.
            /// </summary>
            public static TillDetailID FromValue(int val)
            {
                return new TillDetailID(val);
            }
        }
        //==============================================================================

        public class TimecardID : BaseDbKey<long>
                                , IXmlSerializable
        {
            public TimecardID()
            {
            }

            public TimecardID(TimecardID p) { m_val = p.m_val; }

            /// <summary>
            /// This class declares no FromValue, so outside the assembly a TimecardID comes only
            /// from copying or XML.
            /// </summary>
            internal TimecardID(long val) { m_val = val; }

            public TimecardID Copy() { return new TimecardID(this); }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Converts with Convert.ToInt64, so a value such as 10000000000, which overflows the
            /// int keys, reads correctly.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long result = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new TimecardID(result);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
        //==============================================================================

        public partial class TimePeriodID : BaseDbKey<int>
                                , IXmlSerializable
        {
            /// <summary>
            /// Leaves the value at whatever BaseDbKey starts it at, as the parameterless
            /// constructors of the other keys do.
            /// </summary>
            public TimePeriodID()
            {
            }

            /// <summary>
            /// Copy below relies on this constructor; a null p throws NullReferenceException.
            /// </summary>
            public TimePeriodID(TimePeriodID p) { m_val = p.m_val; }

            /// <summary>
            /// Lets code within the assembly make a TimePeriodID from a raw int.
            /// </summary>
            internal TimePeriodID(int val) { m_val = val; }

            /// <summary>
            /// Returns a separate TimePeriodID with the same value and keeps the specific type.
            /// </summary>
            public TimePeriodID Copy() { return new TimePeriodID(this); }
        }
        //==============================================================================

    }
    /*CODE_GEN_END*/
}
