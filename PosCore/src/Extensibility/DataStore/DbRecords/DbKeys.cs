/*
 * Defines strongly typed database keys nested in DbKey, each holding one int or long in the
 * inherited m_val field and each serialized by XmlSerializer through IXmlSerializable. Every key
 * follows one shape: a public parameterless constructor for the serializer, a public copy
 * constructor used by Copy, and an internal constructor from the raw number, which keeps building
 * keys from bare values inside the assembly. The two guest info keys also add a public FromValue
 * factory. On write, the number goes out as the text of the element the serializer has already
 * opened; on read, the whole element is consumed and its text is parsed back with Convert. Because
 * each key is its own class, keys of different kinds cannot be swapped for one another at compile
 * time even when their numbers match.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.Schema;

    public partial class DbKey
    {
        public partial class FamGrpID : BaseDbKey<int>, IXmlSerializable
        {
            /// <summary>
            /// Consumes the whole element (start tag, text and end tag) as a string, then parses it
            /// as a 32-bit integer, so an element whose text is 42 yields 42. An empty element
            /// gives an empty string, and Convert.ToInt32 then throws FormatException; text beyond
            /// the int range throws OverflowException. The parsed number is wrapped in a new
            /// FamGrpID before it is stored in m_val.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.FamGrpID(val);
            }

            /// <summary>
            /// Writes only the text of the value. XmlSerializer opens and closes the enclosing
            /// element around this call, which is why ReadXml must read a full element rather than
            /// bare text.
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// Int-backed key whose constructors, Copy and GetSchema all appear here, alongside the
        /// same read and write pair as FamGrpID.
        /// </summary>
        public class FinCalendarHistID : BaseDbKey<int>, IXmlSerializable
        {
            /// <summary>
            /// XmlSerializer needs this parameterless constructor: it creates the instance first
            /// and then fills m_val through ReadXml.
            /// </summary>
            public FinCalendarHistID() { }
            /// <summary>
            /// Takes the stored value from another key of the same kind; passing null fails with
            /// NullReferenceException when p.m_val is read.
            /// </summary>
            public FinCalendarHistID(FinCalendarHistID p) { m_val = p.m_val; }

            /// <summary>
            /// Internal, so only code in this assembly can turn a raw int into this key type;
            /// outside callers get keys through deserialization or Copy.
            /// </summary>
            internal FinCalendarHistID(int val)
            {
                this.m_val = val;
            }

            /// <summary>
            /// Returns a separate object built through the copy constructor, so a later ReadXml on
            /// either instance reassigns only that instance's field.
            /// </summary>
            public DbKey.FinCalendarHistID Copy() { return (new DbKey.FinCalendarHistID(this)); }

            /// <summary>
            /// Returning null here is the expected IXmlSerializable behavior: the serializer relies
            /// on ReadXml and WriteXml alone, and no schema is published for this key.
            /// </summary>
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Convert.ToInt32 on the string parses with the current culture and allows surrounding
            /// whitespace and a leading sign, so element text " -7 " gives -7, while "7.0" or "abc"
            /// throws FormatException.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.FinCalendarHistID(val);
            }

            /// <summary>
            /// Emits m_val's ToString output as the element text, which ReadXml later parses back
            /// into the same number.
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Another int-backed key; a value written by WriteXml and read by ReadXml comes back as
        /// the same number, for example 12 out and 12 in.
        /// </summary>
        public class FinCalendarID : BaseDbKey<int>, IXmlSerializable
        {
            public FinCalendarID() { }
            /// <summary>
            /// The new key starts with the same m_val as p but is a distinct object.
            /// </summary>
            public FinCalendarID(FinCalendarID p) { m_val = p.m_val; }

            internal FinCalendarID(int val)
            {
                this.m_val = val;
            }

            /// <summary>
            /// Lets a caller keep an independent key while the source instance goes on being reused
            /// or deserialized into.
            /// </summary>
            public DbKey.FinCalendarID Copy() { return (new DbKey.FinCalendarID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                // The parsed int is first wrapped in a FinCalendarID and then stored, so nothing
                // reaches m_val when parsing throws.
                m_val = new DbKey.FinCalendarID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Int-backed key; its XML form is nothing but the decimal digits of the value, with no
        /// attributes or child elements.
        /// </summary>
        public class FmtParamID : BaseDbKey<int>, IXmlSerializable
        {
            public FmtParamID() { }
            public FmtParamID(FmtParamID p) { m_val = p.m_val; }

            internal FmtParamID(int val)
            {
                this.m_val = val;
            }

            public DbKey.FmtParamID Copy() { return (new DbKey.FmtParamID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// The reader must be positioned on the start of this key's element, as XmlSerializer
            /// arranges; afterwards it sits past the end tag, ready for the next sibling.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.FmtParamID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                // Only text is written here, so the element may later be read back with
                // ReadElementContentAs.
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// First of the long-backed keys: the internal constructor takes a long, and ReadXml uses
        /// Convert.ToInt64, which accepts values up to 9223372036854775807. Text such as
        /// 3000000000, which would overflow an int key, parses here.
        /// </summary>
        public class GroupEventAreaID : BaseDbKey<long>, IXmlSerializable
        {
            public GroupEventAreaID() { }
            public GroupEventAreaID(GroupEventAreaID p) { m_val = p.m_val; }

            internal GroupEventAreaID(long val)
            {
                this.m_val = val;
            }

            public DbKey.GroupEventAreaID Copy() { return (new DbKey.GroupEventAreaID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                // 64-bit parse: element text 3000000000 gives 3000000000L, while an empty element
                // throws FormatException just as in the int keys.
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.GroupEventAreaID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                // The long is written in full, so a round trip keeps values beyond the int range.
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Long-backed key with the same constructor set, Copy and XML round trip as
        /// GroupEventAreaID.
        /// </summary>
        public class GroupEventDefDtlID : BaseDbKey<long>, IXmlSerializable
        {
            public GroupEventDefDtlID() { }
            public GroupEventDefDtlID(GroupEventDefDtlID p) { m_val = p.m_val; }

            /// <summary>
            /// Assembly-internal entry point for building this key from a raw long.
            /// </summary>
            internal GroupEventDefDtlID(long val)
            {
                this.m_val = val;
            }

            public DbKey.GroupEventDefDtlID Copy() { return (new DbKey.GroupEventDefDtlID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                // Any sign, whitespace and overflow rules of Convert.ToInt64 apply to the element
                // text here.
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.GroupEventDefDtlID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Long-backed key; a GroupEventDefID cannot be passed where a GroupEventDefDtlID is
        /// expected, although both hold a long.
        /// </summary>
        public class GroupEventDefID : BaseDbKey<long>, IXmlSerializable
        {
            public GroupEventDefID() { }
            public GroupEventDefID(GroupEventDefID p) { m_val = p.m_val; }

            internal GroupEventDefID(long val)
            {
                this.m_val = val;
            }

            /// <summary>
            /// The copy carries the same long value through the copy constructor.
            /// </summary>
            public DbKey.GroupEventDefID Copy() { return (new DbKey.GroupEventDefID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.GroupEventDefID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Long-backed key following the shared pattern of a parameterless constructor, copy
        /// constructor, internal long constructor, Copy and XML read and write.
        /// </summary>
        public class GroupEventStatusID : BaseDbKey<long>, IXmlSerializable
        {
            public GroupEventStatusID() { }
            public GroupEventStatusID(GroupEventStatusID p) { m_val = p.m_val; }

            internal GroupEventStatusID(long val)
            {
                this.m_val = val;
            }

            public DbKey.GroupEventStatusID Copy() { return (new DbKey.GroupEventStatusID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                // Out-of-range text, such as a number past the long maximum, throws
                // OverflowException from Convert.ToInt64.
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.GroupEventStatusID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Long-backed key with the shared constructor set and XML round trip.
        /// </summary>
        public class GroupEventSubTypeID : BaseDbKey<long>, IXmlSerializable
        {
            public GroupEventSubTypeID() { }
            public GroupEventSubTypeID(GroupEventSubTypeID p) { m_val = p.m_val; }

            internal GroupEventSubTypeID(long val)
            {
                this.m_val = val;
            }

            /// <summary>
            /// Each call allocates a new key, so two copies of one source are separate objects
            /// holding equal values.
            /// </summary>
            public DbKey.GroupEventSubTypeID Copy() { return (new DbKey.GroupEventSubTypeID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.GroupEventSubTypeID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Long-backed key; element text 100 deserializes to a key holding 100L.
        /// </summary>
        public class GroupEventTypeID : BaseDbKey<long>, IXmlSerializable
        {
            public GroupEventTypeID() { }
            public GroupEventTypeID(GroupEventTypeID p) { m_val = p.m_val; }

            internal GroupEventTypeID(long val)
            {
                this.m_val = val;
            }

            public DbKey.GroupEventTypeID Copy() { return (new DbKey.GroupEventTypeID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.GroupEventTypeID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Int-backed key: ReadXml converts with Convert.ToInt32, so values above 2147483647 fail
        /// with OverflowException.
        /// </summary>
        public class GstID : BaseDbKey<int>, IXmlSerializable
        {
            public GstID() { }
            public GstID(GstID p) { m_val = p.m_val; }

            internal GstID(int val)
            {
                this.m_val = val;
            }

            public DbKey.GstID Copy() { return (new DbKey.GstID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                // Text parsing happens before the field is touched, so a failed parse leaves the
                // previous m_val in place.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.GstID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Long-backed key that, unlike most keys in this group, offers a public FromValue factory
        /// besides the usual constructors.
        /// </summary>
        public class GuestInfoDtlID : BaseDbKey<long>, IXmlSerializable
        {
            public GuestInfoDtlID() { }
            public GuestInfoDtlID(GuestInfoDtlID p) { m_val = p.m_val; }

            internal GuestInfoDtlID(long val)
            {
                this.m_val = val;
            }

            public DbKey.GuestInfoDtlID Copy() { return (new DbKey.GuestInfoDtlID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.GuestInfoDtlID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// Public factory over the internal long constructor, letting code outside the assembly
            /// build this key from a raw number; FromValue(15) returns a key whose m_val is 15.
            /// </summary>
            public static DbKey.GuestInfoDtlID FromValue(long val)
            {
                return (new DbKey.GuestInfoDtlID(val));
            }

        }

        /// <summary>
        /// Long-backed key that also exposes FromValue, matching GuestInfoDtlID.
        /// </summary>
        public class GuestInfoID : BaseDbKey<long>, IXmlSerializable
        {
            public GuestInfoID() { }
            public GuestInfoID(GuestInfoID p) { m_val = p.m_val; }

            internal GuestInfoID(long val)
            {
                this.m_val = val;
            }

            public DbKey.GuestInfoID Copy() { return (new DbKey.GuestInfoID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                // The number read from XML goes through the same internal constructor that
                // FromValue uses.
                m_val = new DbKey.GuestInfoID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// Each call returns a new instance, so FromValue(5) called twice gives two distinct
            /// objects with equal values.
            /// </summary>
            public static DbKey.GuestInfoID FromValue(long val)
            {
                return (new DbKey.GuestInfoID(val));
            }

        }

        /// <summary>
        /// Int-backed key using the standard constructor set and XML round trip.
        /// </summary>
        public class HierID : BaseDbKey<int>, IXmlSerializable
        {
            public HierID() { }
            public HierID(HierID p) { m_val = p.m_val; }

            internal HierID(int val)
            {
                this.m_val = val;
            }

            /// <summary>
            /// Copy builds the new key through the copy constructor rather than the internal int
            /// constructor, so it stays public to callers outside the assembly.
            /// </summary>
            public DbKey.HierID Copy() { return (new DbKey.HierID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.HierID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Int-backed key; the value written as text reads back as the same int.
        /// </summary>
        public class HierParamID : BaseDbKey<int>, IXmlSerializable
        {
            public HierParamID() { }
            public HierParamID(HierParamID p) { m_val = p.m_val; }

            internal HierParamID(int val)
            {
                this.m_val = val;
            }

            public DbKey.HierParamID Copy() { return (new DbKey.HierParamID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.HierParamID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Long-backed key; ReadXml uses the 64-bit conversion even though neighboring keys use
        /// int.
        /// </summary>
        public class HierStrucID : BaseDbKey<long>, IXmlSerializable
        {
            public HierStrucID() { }
            public HierStrucID(HierStrucID p) { m_val = p.m_val; }

            internal HierStrucID(long val)
            {
                this.m_val = val;
            }

            public DbKey.HierStrucID Copy() { return (new DbKey.HierStrucID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.HierStrucID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Int-backed key; ReadXml here uses Convert.ToInt32, so values past the int range fail,
        /// which a long-backed neighbor would accept.
        /// </summary>
        public class HierUnitID : BaseDbKey<int>, IXmlSerializable
        {
            public HierUnitID() { }
            public HierUnitID(HierUnitID p) { m_val = p.m_val; }

            internal HierUnitID(int val)
            {
                this.m_val = val;
            }

            public DbKey.HierUnitID Copy() { return (new DbKey.HierUnitID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.HierUnitID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Int-backed key following the shared pattern.
        /// </summary>
        public class HlpScrnID : BaseDbKey<int>, IXmlSerializable
        {
            public HlpScrnID() { }
            public HlpScrnID(HlpScrnID p) { m_val = p.m_val; }

            internal HlpScrnID(int val)
            {
                this.m_val = val;
            }

            public DbKey.HlpScrnID Copy() { return (new DbKey.HlpScrnID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                // Leading or trailing whitespace in the element text is tolerated by the Integer
                // number style of the conversion.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.HlpScrnID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Int-backed key; GetSchema returns null and the XML form is the plain number.
        /// </summary>
        public class InterfaceID : BaseDbKey<int>, IXmlSerializable
        {
            public InterfaceID() { }
            public InterfaceID(InterfaceID p) { m_val = p.m_val; }

            internal InterfaceID(int val)
            {
                this.m_val = val;
            }

            public DbKey.InterfaceID Copy() { return (new DbKey.InterfaceID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.InterfaceID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Int-backed key, a separate type from InterfaceID even though both hold an int.
        /// </summary>
        public class InterfaceLinkID : BaseDbKey<int>, IXmlSerializable
        {
            public InterfaceLinkID() { }
            public InterfaceLinkID(InterfaceLinkID p) { m_val = p.m_val; }

            internal InterfaceLinkID(int val)
            {
                this.m_val = val;
            }

            public DbKey.InterfaceLinkID Copy() { return (new DbKey.InterfaceLinkID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.InterfaceLinkID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Int-backed key using the standard pattern.
        /// </summary>
        public class JobCodeID : BaseDbKey<int>, IXmlSerializable
        {
            public JobCodeID() { }
            public JobCodeID(JobCodeID p) { m_val = p.m_val; }

            internal JobCodeID(int val)
            {
                this.m_val = val;
            }

            public DbKey.JobCodeID Copy() { return (new DbKey.JobCodeID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.JobCodeID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                // The number is written with its own ToString, which yields just the digits and a
                // leading minus sign when negative.
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Long-backed key with the standard constructor set and XML round trip.
        /// </summary>
        public class KdsClientID : BaseDbKey<long>, IXmlSerializable
        {
            public KdsClientID() { }
            public KdsClientID(KdsClientID p) { m_val = p.m_val; }

            internal KdsClientID(long val)
            {
                this.m_val = val;
            }

            public DbKey.KdsClientID Copy() { return (new DbKey.KdsClientID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.KdsClientID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Long-backed key; its name ends in "Id" rather than "ID", and it is used by that exact
        /// spelling.
        /// </summary>
        public class KdsLinkedOrderDeviceId : BaseDbKey<long>, IXmlSerializable
        {
            public KdsLinkedOrderDeviceId() { }
            public KdsLinkedOrderDeviceId(KdsLinkedOrderDeviceId p) { m_val = p.m_val; }

            internal KdsLinkedOrderDeviceId(long val)
            {
                this.m_val = val;
            }

            public DbKey.KdsLinkedOrderDeviceId Copy() { return (new DbKey.KdsLinkedOrderDeviceId(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                // Element text parsed as long, wrapped in a new KdsLinkedOrderDeviceId and then
                // assigned to m_val.
                m_val = new DbKey.KdsLinkedOrderDeviceId(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Long-backed key following the shared pattern.
        /// </summary>
        public class KdsOrderDeviceParamsID : BaseDbKey<long>, IXmlSerializable
        {
            public KdsOrderDeviceParamsID() { }
            public KdsOrderDeviceParamsID(KdsOrderDeviceParamsID p) { m_val = p.m_val; }

            internal KdsOrderDeviceParamsID(long val)
            {
                this.m_val = val;
            }

            public DbKey.KdsOrderDeviceParamsID Copy() { return (new DbKey.KdsOrderDeviceParamsID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.KdsOrderDeviceParamsID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Long-backed key following the shared pattern.
        /// </summary>
        public class KdsThemeID : BaseDbKey<long>, IXmlSerializable
        {
            public KdsThemeID() { }
            public KdsThemeID(KdsThemeID p) { m_val = p.m_val; }

            internal KdsThemeID(long val)
            {
                this.m_val = val;
            }

            public DbKey.KdsThemeID Copy() { return (new DbKey.KdsThemeID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.KdsThemeID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Long-backed key; element text 9 reads back as 9L.
        /// </summary>
        public class KdsThemePeriodID : BaseDbKey<long>, IXmlSerializable
        {
            public KdsThemePeriodID() { }
            public KdsThemePeriodID(KdsThemePeriodID p) { m_val = p.m_val; }

            internal KdsThemePeriodID(long val)
            {
                this.m_val = val;
            }

            public DbKey.KdsThemePeriodID Copy() { return (new DbKey.KdsThemePeriodID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.KdsThemePeriodID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Int-backed key named LangId; C# is case-sensitive, so this is a different type from
        /// LangID below, and the two cannot be used in place of each other.
        /// </summary>
        public class LangId : BaseDbKey<int>, IXmlSerializable
        {
            public LangId() { }
            public LangId(LangId p) { m_val = p.m_val; }

            internal LangId(int val)
            {
                this.m_val = val;
            }

            public DbKey.LangId Copy() { return (new DbKey.LangId(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.LangId(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Int-backed key named LangID, distinct from LangId above despite the same letters.
        /// </summary>
        public class LangID : BaseDbKey<int>, IXmlSerializable
        {
            public LangID() { }
            public LangID(LangID p) { m_val = p.m_val; }

            internal LangID(int val)
            {
                this.m_val = val;
            }

            public DbKey.LangID Copy() { return (new DbKey.LangID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.LangID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Int-backed key following the shared pattern.
        /// </summary>
        public class LangPropertyID : BaseDbKey<int>, IXmlSerializable
        {
            public LangPropertyID() { }
            public LangPropertyID(LangPropertyID p) { m_val = p.m_val; }

            internal LangPropertyID(int val)
            {
                this.m_val = val;
            }

            public DbKey.LangPropertyID Copy() { return (new DbKey.LangPropertyID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.LangPropertyID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Int-backed key following the shared pattern.
        /// </summary>
        public class LanguageInformationTextID : BaseDbKey<int>, IXmlSerializable
        {
            public LanguageInformationTextID() { }
            public LanguageInformationTextID(LanguageInformationTextID p) { m_val = p.m_val; }

            internal LanguageInformationTextID(int val)
            {
                this.m_val = val;
            }

            public DbKey.LanguageInformationTextID Copy() { return (new DbKey.LanguageInformationTextID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.LanguageInformationTextID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Int-backed key following the shared pattern.
        /// </summary>
        public class LocaleInfoID : BaseDbKey<int>, IXmlSerializable
        {
            public LocaleInfoID() { }
            public LocaleInfoID(LocaleInfoID p) { m_val = p.m_val; }

            internal LocaleInfoID(int val)
            {
                this.m_val = val;
            }

            public DbKey.LocaleInfoID Copy() { return (new DbKey.LocaleInfoID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.LocaleInfoID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Int-backed key following the shared pattern.
        /// </summary>
        public class MacroID : BaseDbKey<int>, IXmlSerializable
        {
            public MacroID() { }
            public MacroID(MacroID p) { m_val = p.m_val; }

            internal MacroID(int val)
            {
                this.m_val = val;
            }

            public DbKey.MacroID Copy() { return (new DbKey.MacroID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.MacroID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Int-backed key following the shared pattern, a separate type from MacroID.
        /// </summary>
        public class MacroStepID : BaseDbKey<int>, IXmlSerializable
        {
            public MacroStepID() { }
            public MacroStepID(MacroStepID p) { m_val = p.m_val; }

            internal MacroStepID(int val)
            {
                this.m_val = val;
            }

            public DbKey.MacroStepID Copy() { return (new DbKey.MacroStepID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.MacroStepID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Int-backed key following the shared pattern.
        /// </summary>
        public class MainMenuLvlID : BaseDbKey<int>, IXmlSerializable
        {
            public MainMenuLvlID() { }
            public MainMenuLvlID(MainMenuLvlID p) { m_val = p.m_val; }

            internal MainMenuLvlID(int val)
            {
                this.m_val = val;
            }

            public DbKey.MainMenuLvlID Copy() { return (new DbKey.MainMenuLvlID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.MainMenuLvlID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }

        /// <summary>
        /// Int-backed key; it closes the group with the same serialization pattern as the rest.
        /// </summary>
        public class MajGrpID : BaseDbKey<int>, IXmlSerializable
        {
            public MajGrpID() { }
            public MajGrpID(MajGrpID p) { m_val = p.m_val; }

            internal MajGrpID(int val)
            {
                this.m_val = val;
            }

            public DbKey.MajGrpID Copy() { return (new DbKey.MajGrpID(this)); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                // Text such as 2147483648, one past the int maximum, throws OverflowException
                // here, whereas the long-backed keys would accept it.
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = new DbKey.MajGrpID(val);
            }

            public void WriteXml(XmlWriter writer)
            {
                // Writes the value as bare text for the serializer's element, completing the round
                // trip with ReadXml.
                writer.WriteString(m_val.ToString());
            }

        }
    }
}
