/*
 * Defines a run of typed database keys, each a nested class deriving from BaseDbKey over int or
 * long and declaring IXmlSerializable, so the XmlSerializer can carry a key as the bare number
 * inside its element. Writing emits m_val as text into the element the serializer has already
 * opened. Reading consumes that whole element, parses its text with Convert.ToInt32 or
 * Convert.ToInt64 and stores the result in m_val. Most classes pair a public parameterless
 * constructor for the serializer with a copy constructor, a Copy method and an internal
 * constructor from the raw number, so code outside the assembly gets a key for a chosen number
 * only by deserializing it or through the FromValue factories on PrinterID and RevCtrID.
 */
using System;
using System.Xml.Serialization;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using System.Xml.Schema;

    public partial class DbKey 
    {
        public partial class PostParamID : BaseDbKey<int>, IXmlSerializable  
        { 
            /// <summary>
            /// Writes only the element's text. The XmlSerializer writes the start tag before
            /// calling this and the end tag afterwards, so writing an element here would nest a
            /// second one inside the key's element.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer) 
            { 
                // The number is written with its default ToString form, so a key holding 42
                // produces the text "42".
                writer.WriteString(this.m_val.ToString()); 
            }             
        }

        /// <summary>
        /// This key is backed by int, so its XML text must fit Int32. Text such as 3000000000 makes
        /// ReadXml throw OverflowException, while the long-backed keys in this file accept it.
        /// </summary>
        public class PriceGroupID : BaseDbKey<int>, IXmlSerializable
        {
			/// <summary>
			/// XmlSerializer needs a public parameterless constructor. It creates the instance this
			/// way first and then fills m_val through ReadXml.
			/// </summary>
			public PriceGroupID() {}
			/// <summary>
			/// Copies only the stored number into a new object. A null argument throws
			/// NullReferenceException when p.m_val is read.
			/// </summary>
			public PriceGroupID(PriceGroupID p){ this.m_val = p.m_val; }			
            /// <summary>
            /// Internal, so only code in this assembly can wrap an arbitrary integer directly.
            /// </summary>
            internal PriceGroupID(int val) { this.m_val = val; }
            /// <summary>
            /// Builds the copy through the copy constructor, so assigning m_val on the result
            /// leaves this instance unchanged.
            /// </summary>
            public PriceGroupID Copy() { return new PriceGroupID(this); }

            /// <summary>
            /// Returning null means the type supplies no schema of its own. The serializer then
            /// relies on ReadXml and WriteXml alone.
            /// </summary>
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// The serializer calls this with the reader on the key's element. ReadElementContentAs
            /// reads the text, moves past the end tag and leaves the reader on the following node,
            /// so the caller continues with the next sibling.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int idVal;

                // The content is read as a string and then converted. Text "42" yields 42. An
                // empty element gives an empty string, which Convert.ToInt32 rejects with
                // FormatException, and text such as "abc" fails the same way.
                idVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                // The parsed number goes through the internal constructor before being stored in
                // m_val. It replaces whatever value the parameterless constructor left there.
                this.m_val = new PriceGroupID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // The output is exactly the text form that ReadXml parses back, so writing then
                // reading a key holding 17 restores 17.
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Backed by long, so values beyond the Int32 range, such as 3000000000, read and write
        /// without overflow.
        /// </summary>
        public class PrintClassID : BaseDbKey<long>, IXmlSerializable  
        {
			public PrintClassID() {}
			public PrintClassID(PrintClassID p){ this.m_val = p.m_val; }			
            /// <summary>
            /// Takes a raw long. Only this assembly can call it; outside callers copy an existing
            /// key or deserialize one.
            /// </summary>
            internal PrintClassID(long val) { this.m_val = val; }
            public PrintClassID Copy() { return new PrintClassID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                long idVal;

                // Convert.ToInt64 throws OverflowException for text past 9223372036854775807 and
                // FormatException for non-numeric text. A signed value such as "-5" parses to -5.
                idVal = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new PrintClassID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Writes the long as plain digits, with a minus sign when negative, for example
                // "-5".
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// A long-backed key with the same round trip as the other long keys: digits out through
        /// WriteXml, and Convert.ToInt64 back in through ReadXml.
        /// </summary>
        public class PrinterGroupDetailID : BaseDbKey<long>, IXmlSerializable  
        {
			public PrinterGroupDetailID() {}
			public PrinterGroupDetailID(PrinterGroupDetailID p){ this.m_val = p.m_val; }			
            internal PrinterGroupDetailID(long val) { this.m_val = val; }
            /// <summary>
            /// The result is a distinct object, so callers may keep or change it without affecting
            /// the key it came from.
            /// </summary>
            public PrinterGroupDetailID Copy() { return new PrinterGroupDetailID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                long idVal;

                idVal = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                // The value stored here is whatever Convert.ToInt64 produced. No range beyond
                // Int64 itself is checked, so zero or negative numbers are accepted as they are.
                this.m_val = new PrinterGroupDetailID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Long-backed key; ReadXml expects the element to hold a single integer as its whole
        /// content.
        /// </summary>
        public class PrinterGroupID : BaseDbKey<long>, IXmlSerializable  
        {
			public PrinterGroupID() {}
			public PrinterGroupID(PrinterGroupID p){ this.m_val = p.m_val; }			
            internal PrinterGroupID(long val) { this.m_val = val; }
            public PrinterGroupID Copy() { return new PrinterGroupID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                long idVal;

                // The reader has already advanced past this element when the assignment runs, so a
                // conversion failure leaves m_val unset and the reader moved.
                idVal = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new PrinterGroupID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// An int-backed key that also exposes FromValue, a public way to build it from a raw
        /// number.
        /// </summary>
        public class PrinterID : BaseDbKey<int>, IXmlSerializable
        {
			public PrinterID() {}
			public PrinterID(PrinterID p){ this.m_val = p.m_val; }			
            /// <summary>
            /// Internal; code outside the assembly uses FromValue instead.
            /// </summary>
            internal PrinterID(int val) { this.m_val = val; }
            public PrinterID Copy() { return new PrinterID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int idVal;

                idVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                // An int key, so text up to 2147483647 converts; "2147483648" throws
                // OverflowException.
                this.m_val = new PrinterID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }

            /// <summary>
            /// Public factory over the internal constructor. FromValue(7) returns a new key holding
            /// 7, and each call allocates a fresh instance.
            /// </summary>
            public static PrinterID FromValue(int val)
            {
                return new PrinterID(val);
            }
        }

        /// <summary>
        /// Int-backed key that serializes to the number alone, with no attributes or child
        /// elements.
        /// </summary>
        public class PropertyID : BaseDbKey<int>, IXmlSerializable
        {
			public PropertyID() {}
			public PropertyID(PropertyID p){ this.m_val = p.m_val; }			
            internal PropertyID(int val) { this.m_val = val; }
            public PropertyID Copy() { return new PropertyID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int idVal;

                // Whitespace around the digits, as in " 12 ", is accepted by Convert.ToInt32 and
                // gives 12.
                idVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new PropertyID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Int-backed key following the same construction and XML round trip as PriceGroupID.
        /// </summary>
        public class PstID : BaseDbKey<int>, IXmlSerializable
        {
			public PstID() {}
			public PstID(PstID p){ this.m_val = p.m_val; }			
            internal PstID(int val) { this.m_val = val; }
            public PstID Copy() { return new PstID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int idVal;

                // Any text that does not parse as an Int32 aborts deserialization of the enclosing
                // object with an exception from Convert.ToInt32.
                idVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new PstID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Long-backed key; values written from this type may exceed the Int32 range.
        /// </summary>
        public class QuotingRuleID : BaseDbKey<long>, IXmlSerializable  
        {
			public QuotingRuleID() {}
			public QuotingRuleID(QuotingRuleID p){ this.m_val = p.m_val; }			
            internal QuotingRuleID(long val) { this.m_val = val; }
            public QuotingRuleID Copy() { return new QuotingRuleID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                long idVal;

                // Reads the element as a string first, so the conversion rules are those of
                // Convert.ToInt64 rather than the reader's typed conversions.
                idVal = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new QuotingRuleID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Long-backed key with the usual copy and XML members.
        /// </summary>
        public class QuotingRuleLinkID : BaseDbKey<long>, IXmlSerializable  
        {
			public QuotingRuleLinkID() {}
			public QuotingRuleLinkID(QuotingRuleLinkID p){ this.m_val = p.m_val; }			
            internal QuotingRuleLinkID(long val) { this.m_val = val; }
            public QuotingRuleLinkID Copy() { return new QuotingRuleLinkID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                long idVal;

                // An element such as <x>10</x> yields 10. Nested child elements inside it make
                // ReadElementContentAs throw instead of returning text.
                idVal = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new QuotingRuleLinkID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Int-backed key; ReadXml and WriteXml mirror each other so a serialized value survives a
        /// round trip.
        /// </summary>
        public class RecipeLinkID : BaseDbKey<int>, IXmlSerializable
        {
			public RecipeLinkID() {}
			public RecipeLinkID(RecipeLinkID p){ this.m_val = p.m_val; }			
            internal RecipeLinkID(int val) { this.m_val = val; }
            public RecipeLinkID Copy() { return new RecipeLinkID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int idVal;

                // Text "0" converts to 0 and is stored like any other value; zero gets no special
                // treatment here.
                idVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new RecipeLinkID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Int-backed key with the standard copy and serialization members.
        /// </summary>
        public class RecipeNameID : BaseDbKey<int>, IXmlSerializable
        {
			public RecipeNameID() {}
			public RecipeNameID(RecipeNameID p){ this.m_val = p.m_val; }			
            internal RecipeNameID(int val) { this.m_val = val; }
            public RecipeNameID Copy() { return new RecipeNameID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int idVal;

                // Parsing uses Convert.ToInt32, so "-1" is accepted and stored as -1.
                idVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new RecipeNameID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Int-backed key serialized as its bare number.
        /// </summary>
        public class ReqdCndmntID : BaseDbKey<int>, IXmlSerializable
        {
			public ReqdCndmntID() {}
			public ReqdCndmntID(ReqdCndmntID p){ this.m_val = p.m_val; }			
            internal ReqdCndmntID(int val) { this.m_val = val; }
            public ReqdCndmntID Copy() { return new ReqdCndmntID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int idVal;

                // The whole element, including its end tag, is consumed here, so no further
                // reading of this key's content is needed by the caller.
                idVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new ReqdCndmntID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Int-backed key that, like PrinterID, offers a public FromValue factory.
        /// </summary>
        public class RevCtrID : BaseDbKey<int>, IXmlSerializable
        {
			public RevCtrID() {}
			public RevCtrID(RevCtrID p){ this.m_val = p.m_val; }			
            internal RevCtrID(int val) { this.m_val = val; }
            public RevCtrID Copy() { return new RevCtrID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int idVal;

                // A value too large for Int32 raises OverflowException before m_val is touched.
                idVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new RevCtrID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }

            /// <summary>
            /// Gives callers outside the assembly a way to build this key from an int. FromValue(3)
            /// returns a new key holding 3.
            /// </summary>
            public static RevCtrID FromValue(int val)
            {
                return new RevCtrID(val);
            }
        }

        /// <summary>
        /// Long-backed key; ReadXml parses with Convert.ToInt64.
        /// </summary>
        public class RoleEmployeeID : BaseDbKey<long>, IXmlSerializable  
        {
			public RoleEmployeeID() {}
			public RoleEmployeeID(RoleEmployeeID p){ this.m_val = p.m_val; }			
            internal RoleEmployeeID(long val) { this.m_val = val; }
            public RoleEmployeeID Copy() { return new RoleEmployeeID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                long idVal;

                // Text "3000000000" is accepted here because the target is long.
                idVal = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new RoleEmployeeID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Long-backed key following the shared pattern.
        /// </summary>
        public class RoleID : BaseDbKey<long>, IXmlSerializable  
        {
			public RoleID() {}
			public RoleID(RoleID p){ this.m_val = p.m_val; }			
            internal RoleID(long val) { this.m_val = val; }
            public RoleID Copy() { return new RoleID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                long idVal;

                // Failure to parse throws from Convert.ToInt64 and leaves m_val with its previous
                // value.
                idVal = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new RoleID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Long-backed key with copy support and XML text serialization.
        /// </summary>
        public class RolePrivilegeID : BaseDbKey<long>, IXmlSerializable  
        {
			public RolePrivilegeID() {}
			public RolePrivilegeID(RolePrivilegeID p){ this.m_val = p.m_val; }			
            internal RolePrivilegeID(long val) { this.m_val = val; }
            public RolePrivilegeID Copy() { return new RolePrivilegeID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                long idVal;

                // The converted long is stored in m_val through a fresh instance built by the
                // internal constructor.
                idVal = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new RolePrivilegeID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Long-backed key; its XML form is only the digits of m_val.
        /// </summary>
        public class RoleVisibilityID : BaseDbKey<long>, IXmlSerializable  
        {
			public RoleVisibilityID() {}
			public RoleVisibilityID(RoleVisibilityID p){ this.m_val = p.m_val; }			
            internal RoleVisibilityID(long val) { this.m_val = val; }
            public RoleVisibilityID Copy() { return new RoleVisibilityID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                long idVal;

                // Only the element's text is read; attributes on the element are ignored by
                // ReadElementContentAs.
                idVal = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new RoleVisibilityID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Int-backed key; Copy and the copy constructor duplicate only m_val.
        /// </summary>
        public class RoutingGroupID : BaseDbKey<int>, IXmlSerializable
        {
			public RoutingGroupID() {}
			public RoutingGroupID(RoutingGroupID p){ this.m_val = p.m_val; }			
            internal RoutingGroupID(int val) { this.m_val = val; }
            public RoutingGroupID Copy() { return new RoutingGroupID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int idVal;

                // Int conversion: "2147483647" is the largest accepted text.
                idVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new RoutingGroupID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Int-backed key serialized as plain text content.
        /// </summary>
        public class RptGrpID : BaseDbKey<int>, IXmlSerializable
        {
			public RptGrpID() {}
			public RptGrpID(RptGrpID p){ this.m_val = p.m_val; }			
            internal RptGrpID(int val) { this.m_val = val; }
            public RptGrpID Copy() { return new RptGrpID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int idVal;

                // An empty element such as <x/> yields an empty string and FormatException.
                idVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new RptGrpID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Int-backed key with the standard members.
        /// </summary>
        public class RptParamID : BaseDbKey<int>, IXmlSerializable
        {
			public RptParamID() {}
			public RptParamID(RptParamID p){ this.m_val = p.m_val; }			
            internal RptParamID(int val) { this.m_val = val; }
            public RptParamID Copy() { return new RptParamID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int idVal;

                // The string read here is handed whole to Convert.ToInt32; any surrounding text
                // such as a unit suffix makes it fail.
                idVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new RptParamID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Int-backed key; it round-trips through XML as its decimal number.
        /// </summary>
        public class RvcGroupID : BaseDbKey<int>, IXmlSerializable
        {
			public RvcGroupID() {}
			public RvcGroupID(RvcGroupID p){ this.m_val = p.m_val; }			
            internal RvcGroupID(int val) { this.m_val = val; }
            public RvcGroupID Copy() { return new RvcGroupID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int idVal;

                // After this call the reader sits on the node following this key's element.
                idVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new RvcGroupID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Int-backed key with the shared construction and XML members.
        /// </summary>
        public class RvcGroupRvcID : BaseDbKey<int>, IXmlSerializable  
        {
			public RvcGroupRvcID() {}
			public RvcGroupRvcID(RvcGroupRvcID p){ this.m_val = p.m_val; }			
            internal RvcGroupRvcID(int val) { this.m_val = val; }
            public RvcGroupRvcID Copy() { return new RvcGroupRvcID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int idVal;

                // Negative values are accepted and stored unchanged, for example "-8" gives -8.
                idVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new RvcGroupRvcID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Int-backed key, serialized and parsed like the other int keys.
        /// </summary>
        public class ScheduleID : BaseDbKey<int>, IXmlSerializable
        {
			public ScheduleID() {}
			public ScheduleID(ScheduleID p){ this.m_val = p.m_val; }			
            internal ScheduleID(int val) { this.m_val = val; }
            public ScheduleID Copy() { return new ScheduleID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int idVal;

                // Overflow past Int32 throws; values that fit are stored as parsed.
                idVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new ScheduleID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Int-backed key whose XML form is its number only.
        /// </summary>
        public class ScheduleInstanceID : BaseDbKey<int>, IXmlSerializable  
        {
			public ScheduleInstanceID() {}
			public ScheduleInstanceID(ScheduleInstanceID p){ this.m_val = p.m_val; }			
            internal ScheduleInstanceID(int val) { this.m_val = val; }
            public ScheduleInstanceID Copy() { return new ScheduleInstanceID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int idVal;

                // Reads and converts in one step, then stores the result through a new instance.
                idVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new ScheduleInstanceID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Long-backed key; reads with Convert.ToInt64.
        /// </summary>
        public class SecAuthKeyID : BaseDbKey<long>, IXmlSerializable  
        {
			public SecAuthKeyID() {}
			public SecAuthKeyID(SecAuthKeyID p){ this.m_val = p.m_val; }			
            internal SecAuthKeyID(long val) { this.m_val = val; }
            public SecAuthKeyID Copy() { return new SecAuthKeyID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                long idVal;

                // Values up to 9223372036854775807 convert; beyond that OverflowException is
                // thrown.
                idVal = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new SecAuthKeyID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Long-backed key following the same pattern.
        /// </summary>
        public class SecRecAuthKeyID : BaseDbKey<long>, IXmlSerializable  
        {
			public SecRecAuthKeyID() {}
			public SecRecAuthKeyID(SecRecAuthKeyID p){ this.m_val = p.m_val; }			
            internal SecRecAuthKeyID(long val) { this.m_val = val; }
            public SecRecAuthKeyID Copy() { return new SecRecAuthKeyID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                long idVal;

                // The element's text must be a bare integer; decimal text like "1.5" throws
                // FormatException.
                idVal = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new SecRecAuthKeyID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Long-backed key with copy and XML members.
        /// </summary>
        public class SecureDetailID : BaseDbKey<long>, IXmlSerializable  
        {
			public SecureDetailID() {}
			public SecureDetailID(SecureDetailID p){ this.m_val = p.m_val; }			
            internal SecureDetailID(long val) { this.m_val = val; }
            public SecureDetailID Copy() { return new SecureDetailID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                long idVal;

                // Leading and trailing whitespace around the digits is accepted by the conversion.
                idVal = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new SecureDetailID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Int-backed key; Copy returns an independent instance.
        /// </summary>
        public class SerNumID : BaseDbKey<int>, IXmlSerializable
        {
			public SerNumID() {}
			public SerNumID(SerNumID p){ this.m_val = p.m_val; }			
            internal SerNumID(int val) { this.m_val = val; }
            public SerNumID Copy() { return new SerNumID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int idVal;

                // Int conversion limits apply: text outside the Int32 range throws
                // OverflowException.
                idVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new SerNumID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Int-backed key with the shared members.
        /// </summary>
        public class ServiceChargeGroupDetailID : BaseDbKey<int>, IXmlSerializable  
        {
			public ServiceChargeGroupDetailID() {}
			public ServiceChargeGroupDetailID(ServiceChargeGroupDetailID p){ this.m_val = p.m_val; }			
            internal ServiceChargeGroupDetailID(int val) { this.m_val = val; }
            public ServiceChargeGroupDetailID Copy() { return new ServiceChargeGroupDetailID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int idVal;

                // Converts the element text and stores it; "5" becomes 5.
                idVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new ServiceChargeGroupDetailID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Int-backed key serialized as text content only.
        /// </summary>
        public class ServiceChargeGroupID : BaseDbKey<int>, IXmlSerializable  
        {
			public ServiceChargeGroupID() {}
			public ServiceChargeGroupID(ServiceChargeGroupID p){ this.m_val = p.m_val; }			
            internal ServiceChargeGroupID(int val) { this.m_val = val; }
            public ServiceChargeGroupID Copy() { return new ServiceChargeGroupID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int idVal;

                // The reader moves past the end tag whether or not the conversion then succeeds.
                idVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new ServiceChargeGroupID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Int-backed key with the standard construction and XML round trip.
        /// </summary>
        public class ServiceHostID : BaseDbKey<int>, IXmlSerializable
        {
			public ServiceHostID() {}
			public ServiceHostID(ServiceHostID p){ this.m_val = p.m_val; }			
            internal ServiceHostID(int val) { this.m_val = val; }
            public ServiceHostID Copy() { return new ServiceHostID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int idVal;

                // Non-numeric content throws FormatException from Convert.ToInt32.
                idVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new ServiceHostID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Int-backed key; WriteXml output feeds back into ReadXml unchanged.
        /// </summary>
        public class ServiceID : BaseDbKey<int>, IXmlSerializable
        {
			public ServiceID() {}
			public ServiceID(ServiceID p){ this.m_val = p.m_val; }			
            internal ServiceID(int val) { this.m_val = val; }
            public ServiceID Copy() { return new ServiceID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int idVal;

                // "0" and negative texts are accepted; no range check beyond Int32 is applied
                // here.
                idVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new ServiceID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Int-backed key with copy and XML members.
        /// </summary>
        public class ServingPeriodID : BaseDbKey<int>, IXmlSerializable
        {
			public ServingPeriodID() {}
			public ServingPeriodID(ServingPeriodID p){ this.m_val = p.m_val; }			
            internal ServingPeriodID(int val) { this.m_val = val; }
            public ServingPeriodID Copy() { return new ServingPeriodID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int idVal;

                // Element text such as "12" is stored as 12.
                idVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new ServingPeriodID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        /// <summary>
        /// Int-backed key following the same shape as the others.
        /// </summary>
        public class SlsItmzrID : BaseDbKey<int>, IXmlSerializable
        {
			public SlsItmzrID() {}
			public SlsItmzrID(SlsItmzrID p){ this.m_val = p.m_val; }			
            internal SlsItmzrID(int val) { this.m_val = val; }
            public SlsItmzrID Copy() { return new SlsItmzrID(this); }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int idVal;

                // Text outside the Int32 range throws OverflowException.
                idVal = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = new SlsItmzrID(idVal);
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(this.m_val.ToString());
            }            
        }

        public partial class SluID : BaseDbKey<int>, IXmlSerializable
        {
			/// <summary>
			/// Parameterless constructor for the serializer and for callers that fill the key
			/// later.
			/// </summary>
			public SluID() {}
			/// <summary>
			/// Copies m_val from p; a null p throws NullReferenceException.
			/// </summary>
			public SluID(SluID p){ this.m_val = p.m_val; }			
            /// <summary>
            /// Internal constructor from a raw int, limited to this assembly.
            /// </summary>
            internal SluID(int val) { this.m_val = val; }
        }
    }
}
