/*
 * Defines strongly typed key wrappers nested in DbKey, each holding one int or long in the m_val
 * field it inherits from BaseDbKey<int> or BaseDbKey<long>. A key can be built empty, copied from
 * another key of the same class, or built from a raw number. The raw-number constructor is
 * internal, and only CashierID and CheckDetailID expose it publicly through FromValue. For XML,
 * WriteXml writes the number as bare text inside an element that XmlSerializer opens and closes,
 * and ReadXml parses that text back. Each class is a separate type, so the compiler rejects one
 * kind of id where another is expected, even though every one carries only a number.
 */
using System;
using System.Xml.Serialization;
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public partial class DbKey
    {
        /// <summary>
        /// Key with a 32-bit payload. XmlSerializer calls the public parameterless constructor
        /// before ReadXml, so until ReadXml or another constructor assigns it, m_val holds whatever
        /// BaseDbKey gives it.
        /// </summary>
        public class AccLvlID : BaseDbKey<int>, IXmlSerializable
        {
            public AccLvlID() { }
            /// <summary>
            /// Copies only m_val, so the result is a separate object with an equal value. A null
            /// argument throws NullReferenceException when p.m_val is read.
            /// </summary>
            public AccLvlID(AccLvlID p)
            {
                this.m_val = p.m_val;
            }
            /// <summary>
            /// Being internal, this constructor cannot turn a raw int into a key from outside this
            /// assembly. Outside callers get keys by copying, by XML reading, or through FromValue
            /// where a class defines it.
            /// </summary>
            internal AccLvlID(int val) { m_val = val; }

            /// <summary>
            /// Delegates to the copy constructor. For a key holding 12, it returns a new instance
            /// that also holds 12 and shares no reference with the original.
            /// </summary>
            public AccLvlID Copy() { return new AccLvlID(this); }

            /// <summary>
            /// IXmlSerializable implementations return null here when they supply no schema. The
            /// payload format is fixed by ReadXml and WriteXml below.
            /// </summary>
            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Reads the current element's whole content as text, leaving the reader past its
                // end tag, then parses it. For example, <k>42</k> yields 42. Text such as "4x"
                // throws FormatException, and "3000000000" throws OverflowException because it is
                // above int's maximum of 2147483647.
                int temp = Convert.ToInt32(reader.ReadElementContentAs(typeof(string),null));
                // The assignment happens only after parsing succeeds, so when Convert throws,
                // m_val keeps the value it had before ReadXml.
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Writes only the number as text. XmlSerializer writes the start and end tags
                // around this call, so a value of 42 becomes 42 inside that element, which ReadXml
                // reads back unchanged.
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// Same construction and XML path as AccLvlID, but the payload is a long. Stored text can
        /// therefore go up to 9223372036854775807 without overflowing.
        /// </summary>
        public class ActiveKdsThemeID : BaseDbKey<long>, IXmlSerializable
        {
            public ActiveKdsThemeID() { }
            public ActiveKdsThemeID(ActiveKdsThemeID p)
            {
                this.m_val = p.m_val;
            }
            internal ActiveKdsThemeID(long val) { m_val = val; }

            public ActiveKdsThemeID Copy() { return new ActiveKdsThemeID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Convert.ToInt64 accepts text such as "3000000000" that an int key would reject.
                // Only values beyond long's range throw OverflowException, and m_val then keeps
                // its previous value.
                long temp = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Writes the full 64-bit value as text. A long key written here and read by an int
                // key's ReadXml overflows once the value passes 2147483647.
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// An int key built like AccLvlID. Being a distinct class, it cannot be passed where an
        /// AccLvlID is expected, even when both hold the same number.
        /// </summary>
        public class AddTransRevCtrID : BaseDbKey<int>, IXmlSerializable
        {
            public AddTransRevCtrID() { }
            public AddTransRevCtrID(AddTransRevCtrID p)
            {
                this.m_val = p.m_val;
            }
            internal AddTransRevCtrID(int val) { m_val = val; }

            public AddTransRevCtrID Copy() { return new AddTransRevCtrID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // A leading minus sign parses: "-5" gives -5, and WriteXml writes it back as "-5".
                // So negative ids round-trip like positive ones.
                int temp = Convert.ToInt32(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// An int key with the same empty, copy, internal-value and XML members as the keys above.
        /// </summary>
        public class AlphanumericKeyboardID : BaseDbKey<int>, IXmlSerializable
        {
            public AlphanumericKeyboardID() { }
            public AlphanumericKeyboardID(AlphanumericKeyboardID p)
            {
                this.m_val = p.m_val;
            }
            internal AlphanumericKeyboardID(int val) { m_val = val; }

            /// <summary>
            /// A copy made before a later ReadXml on the original keeps the old number, because
            /// ReadXml replaces m_val only on the instance it is called on.
            /// </summary>
            public AlphanumericKeyboardID Copy() { return new AlphanumericKeyboardID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int temp = Convert.ToInt32(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// An int key. Its payload, like every int key here, must fit in 32 bits to survive
        /// ReadXml.
        /// </summary>
        public class ApplicationTextID : BaseDbKey<int>, IXmlSerializable
        {
            public ApplicationTextID() { }
            public ApplicationTextID(ApplicationTextID p)
            {
                this.m_val = p.m_val;
            }
            internal ApplicationTextID(int val) { m_val = val; }

            public ApplicationTextID Copy() { return new ApplicationTextID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Reading the element's content as a string first leaves the numeric conversion to
                // Convert, so the number's format rules come from Convert.ToInt32, not from the
                // reader.
                int temp = Convert.ToInt32(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// An int key whose class name is used as written. It follows the same pattern as the other
        /// int keys.
        /// </summary>
        public class aseq_sched_id : BaseDbKey<int>, IXmlSerializable
        {
            public aseq_sched_id() { }
            public aseq_sched_id(aseq_sched_id p)
            {
                this.m_val = p.m_val;
            }
            /// <summary>
            /// Code within this assembly can wrap a value directly. For example, new
            /// aseq_sched_id(9) holds 9 and writes 9 as its XML text.
            /// </summary>
            internal aseq_sched_id(int val) { m_val = val; }

            public aseq_sched_id Copy() { return new aseq_sched_id(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int temp = Convert.ToInt32(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// An int key with the same construction and XML members as aseq_sched_id. The two types
        /// are still not interchangeable.
        /// </summary>
        public class AseqID : BaseDbKey<int>, IXmlSerializable
        {
            public AseqID() { }
            public AseqID(AseqID p)
            {
                this.m_val = p.m_val;
            }
            internal AseqID(int val) { m_val = val; }

            public AseqID Copy() { return new AseqID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Element text with surrounding whitespace such as " 8 " parses to 8, because
                // Convert.ToInt32 allows leading and trailing white space.
                int temp = Convert.ToInt32(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// A long key. Its Copy, constructors and XML members mirror ActiveKdsThemeID.
        /// </summary>
        public class AssemblyConfigID : BaseDbKey<long>, IXmlSerializable
        {
            public AssemblyConfigID() { }
            public AssemblyConfigID(AssemblyConfigID p)
            {
                this.m_val = p.m_val;
            }
            /// <summary>
            /// Internal constructor taking a long. Same-assembly code can build a key holding
            /// 5000000000, which an int key could not hold.
            /// </summary>
            internal AssemblyConfigID(long val) { m_val = val; }

            public AssemblyConfigID Copy() { return new AssemblyConfigID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long temp = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// An int key following the AccLvlID pattern.
        /// </summary>
        public class AutofireParamID : BaseDbKey<int>, IXmlSerializable
        {
            public AutofireParamID() { }
            public AutofireParamID(AutofireParamID p)
            {
                this.m_val = p.m_val;
            }
            /// <summary>
            /// The int parameter means any value from -2147483648 to 2147483647 can be wrapped, and
            /// WriteXml can write each of them.
            /// </summary>
            internal AutofireParamID(int val) { m_val = val; }

            public AutofireParamID Copy() { return new AutofireParamID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int temp = Convert.ToInt32(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// An int key. Equality and hashing, if any, come from BaseDbKey, since nothing here
        /// overrides them.
        /// </summary>
        public class AutoMenuLvlID : BaseDbKey<int>, IXmlSerializable
        {
            public AutoMenuLvlID() { }
            public AutoMenuLvlID(AutoMenuLvlID p)
            {
                this.m_val = p.m_val;
            }
            internal AutoMenuLvlID(int val) { m_val = val; }

            public AutoMenuLvlID Copy() { return new AutoMenuLvlID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            /// <summary>
            /// Called by XmlSerializer after the parameterless constructor, so m_val is set from
            /// XML text, not from any constructor argument.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int temp = Convert.ToInt32(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// An int key with the shared int pattern.
        /// </summary>
        public class BarcodeFormatID : BaseDbKey<int>, IXmlSerializable
        {
            public BarcodeFormatID() { }
            public BarcodeFormatID(BarcodeFormatID p)
            {
                this.m_val = p.m_val;
            }
            internal BarcodeFormatID(int val) { m_val = val; }

            public BarcodeFormatID Copy() { return new BarcodeFormatID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int temp = Convert.ToInt32(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Output is exactly the digits of m_val with no attributes or child elements,
                // which matches what ReadXml expects to find as element content.
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// An int key. BarcodeFormatID and BarcodeFormatSetID carry identical code but stay
        /// separate types.
        /// </summary>
        public class BarcodeFormatSetID : BaseDbKey<int>, IXmlSerializable
        {
            public BarcodeFormatSetID() { }
            public BarcodeFormatSetID(BarcodeFormatSetID p)
            {
                this.m_val = p.m_val;
            }
            internal BarcodeFormatSetID(int val) { m_val = val; }

            public BarcodeFormatSetID Copy() { return new BarcodeFormatSetID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int temp = Convert.ToInt32(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// A long key following the ActiveKdsThemeID pattern.
        /// </summary>
        public class BarcodeID : BaseDbKey<long>, IXmlSerializable
        {
            public BarcodeID() { }
            public BarcodeID(BarcodeID p)
            {
                this.m_val = p.m_val;
            }
            internal BarcodeID(long val) { m_val = val; }

            public BarcodeID Copy() { return new BarcodeID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Text "12345678901" fits in a long and parses here. The same text would overflow
                // an int key's ReadXml.
                long temp = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// An int key that, unlike most keys here, adds a public FromValue factory below.
        /// </summary>
        public class CashierID : BaseDbKey<int>, IXmlSerializable
        {
            public CashierID() { }
            public CashierID(CashierID p)
            {
                this.m_val = p.m_val;
            }
            internal CashierID(int val) { m_val = val; }

            public CashierID Copy() { return new CashierID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int temp = Convert.ToInt32(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// Public route to the internal int constructor, so callers outside the assembly can
            /// wrap a raw value. FromValue(7) returns a key holding 7, and its WriteXml writes 7.
            /// </summary>
            static public CashierID FromValue ( int val ) { return new CashierID(val); }
        }
        /// <summary>
        /// An int key with the shared int pattern and no public factory.
        /// </summary>
        public class ChangeSetID : BaseDbKey<int>, IXmlSerializable
        {
            public ChangeSetID() { }
            public ChangeSetID(ChangeSetID p)
            {
                this.m_val = p.m_val;
            }
            internal ChangeSetID(int val) { m_val = val; }

            public ChangeSetID Copy() { return new ChangeSetID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int temp = Convert.ToInt32(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// A long key following the shared long pattern.
        /// </summary>
        public class ChangeSetTimetableID : BaseDbKey<long>, IXmlSerializable
        {
            public ChangeSetTimetableID() { }
            public ChangeSetTimetableID(ChangeSetTimetableID p)
            {
                this.m_val = p.m_val;
            }
            internal ChangeSetTimetableID(long val) { m_val = val; }

            public ChangeSetTimetableID Copy() { return new ChangeSetTimetableID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Parsing goes through Convert.ToInt64 rather than the reader's own typed read,
                // because the content is requested as a string first.
                long temp = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// A long key that also exposes a public FromValue factory below.
        /// </summary>
        public class CheckDetailID : BaseDbKey<long>, IXmlSerializable
        {
            public CheckDetailID() { }
            public CheckDetailID(CheckDetailID p)
            {
                this.m_val = p.m_val;
            }
            internal CheckDetailID(long val) { m_val = val; }

            public CheckDetailID Copy() { return new CheckDetailID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long temp = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            /// <summary>
            /// Public wrapper around the internal long constructor. FromValue(3000000000) returns a
            /// key holding that value, which WriteXml writes as 3000000000.
            /// </summary>
            static public CheckDetailID FromValue ( long val ) { return new CheckDetailID(val); }
        }
        /// <summary>
        /// A long key with the shared long pattern.
        /// </summary>
        public class CheckDetailOrdDvcID : BaseDbKey<long>, IXmlSerializable
        {
            public CheckDetailOrdDvcID() { }
            public CheckDetailOrdDvcID(CheckDetailOrdDvcID p)
            {
                this.m_val = p.m_val;
            }
            internal CheckDetailOrdDvcID(long val) { m_val = val; }

            public CheckDetailOrdDvcID Copy() { return new CheckDetailOrdDvcID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long temp = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// A long key. It is distinct from CheckDetailID and CheckDetailOrdDvcID despite identical
        /// members.
        /// </summary>
        public class CheckDetailTaxID : BaseDbKey<long>, IXmlSerializable
        {
            public CheckDetailTaxID() { }
            public CheckDetailTaxID(CheckDetailTaxID p)
            {
                this.m_val = p.m_val;
            }
            internal CheckDetailTaxID(long val) { m_val = val; }

            public CheckDetailTaxID Copy() { return new CheckDetailTaxID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long temp = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// A long key with the shared long pattern.
        /// </summary>
        public class CheckID : BaseDbKey<long>, IXmlSerializable
        {
            public CheckID() { }
            public CheckID(CheckID p)
            {
                this.m_val = p.m_val;
            }
            internal CheckID(long val) { m_val = val; }

            public CheckID Copy() { return new CheckID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long temp = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// An int key with the shared int pattern.
        /// </summary>
        public class ChgTendParamID : BaseDbKey<int>, IXmlSerializable
        {
            public ChgTendParamID() { }
            public ChgTendParamID(ChgTendParamID p)
            {
                this.m_val = p.m_val;
            }
            internal ChgTendParamID(int val) { m_val = val; }

            public ChgTendParamID Copy() { return new ChgTendParamID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int temp = Convert.ToInt32(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// An int key. Its ReadXml throws OverflowException for stored text above 2147483647.
        /// </summary>
        public class ChkNumParamID : BaseDbKey<int>, IXmlSerializable
        {
            public ChkNumParamID() { }
            public ChkNumParamID(ChkNumParamID p)
            {
                this.m_val = p.m_val;
            }
            internal ChkNumParamID(int val) { m_val = val; }

            public ChkNumParamID Copy() { return new ChkNumParamID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int temp = Convert.ToInt32(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// A long key with the shared long pattern.
        /// </summary>
        public class CmAccountID : BaseDbKey<long>, IXmlSerializable
        {
            public CmAccountID() { }
            public CmAccountID(CmAccountID p)
            {
                this.m_val = p.m_val;
            }
            internal CmAccountID(long val) { m_val = val; }

            public CmAccountID Copy() { return new CmAccountID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long temp = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// A long key following the same construction and XML path as CmAccountID.
        /// </summary>
        public class CmCashCountThresholdClassID : BaseDbKey<long>, IXmlSerializable
        {
            public CmCashCountThresholdClassID() { }
            public CmCashCountThresholdClassID(CmCashCountThresholdClassID p)
            {
                this.m_val = p.m_val;
            }
            internal CmCashCountThresholdClassID(long val) { m_val = val; }

            public CmCashCountThresholdClassID Copy() { return new CmCashCountThresholdClassID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long temp = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// A long key with the shared long pattern.
        /// </summary>
        public class CmCashCountThresholdID : BaseDbKey<long>, IXmlSerializable
        {
            public CmCashCountThresholdID() { }
            public CmCashCountThresholdID(CmCashCountThresholdID p)
            {
                this.m_val = p.m_val;
            }
            internal CmCashCountThresholdID(long val) { m_val = val; }

            public CmCashCountThresholdID Copy() { return new CmCashCountThresholdID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long temp = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// A long key. Only code in this assembly can create one from a raw long.
        /// </summary>
        public class CmCashPullThresholdID : BaseDbKey<long>, IXmlSerializable
        {
            public CmCashPullThresholdID() { }
            public CmCashPullThresholdID(CmCashPullThresholdID p)
            {
                this.m_val = p.m_val;
            }
            internal CmCashPullThresholdID(long val) { m_val = val; }

            public CmCashPullThresholdID Copy() { return new CmCashPullThresholdID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long temp = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// A long key with the shared long pattern.
        /// </summary>
        public class CmCashPullThresholdLevelID : BaseDbKey<long>, IXmlSerializable
        {
            public CmCashPullThresholdLevelID() { }
            public CmCashPullThresholdLevelID(CmCashPullThresholdLevelID p)
            {
                this.m_val = p.m_val;
            }
            internal CmCashPullThresholdLevelID(long val) { m_val = val; }

            public CmCashPullThresholdLevelID Copy() { return new CmCashPullThresholdLevelID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long temp = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// A long key. Copy returns a new object, so changing the copy's value later does not
        /// affect this key.
        /// </summary>
        public class CmCountsheetGroupDetailID : BaseDbKey<long>, IXmlSerializable
        {
            public CmCountsheetGroupDetailID() { }
            public CmCountsheetGroupDetailID(CmCountsheetGroupDetailID p)
            {
                this.m_val = p.m_val;
            }
            internal CmCountsheetGroupDetailID(long val) { m_val = val; }

            public CmCountsheetGroupDetailID Copy() { return new CmCountsheetGroupDetailID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long temp = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// A long key with the shared long pattern.
        /// </summary>
        public class CmCountsheetGroupID : BaseDbKey<long>, IXmlSerializable
        {
            public CmCountsheetGroupID() { }
            public CmCountsheetGroupID(CmCountsheetGroupID p)
            {
                this.m_val = p.m_val;
            }
            internal CmCountsheetGroupID(long val) { m_val = val; }

            public CmCountsheetGroupID Copy() { return new CmCountsheetGroupID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long temp = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// A long key with the shared long pattern.
        /// </summary>
        public class CmCountSheetID : BaseDbKey<long>, IXmlSerializable
        {
            public CmCountSheetID() { }
            public CmCountSheetID(CmCountSheetID p)
            {
                this.m_val = p.m_val;
            }
            internal CmCountSheetID(long val) { m_val = val; }

            public CmCountSheetID Copy() { return new CmCountSheetID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long temp = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// A long key with the shared long pattern.
        /// </summary>
        public class CmCountsheetPageID : BaseDbKey<long>, IXmlSerializable
        {
            public CmCountsheetPageID() { }
            public CmCountsheetPageID(CmCountsheetPageID p)
            {
                this.m_val = p.m_val;
            }
            internal CmCountsheetPageID(long val) { m_val = val; }

            public CmCountsheetPageID Copy() { return new CmCountsheetPageID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long temp = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// A long key with the shared long pattern.
        /// </summary>
        public class CmItemBehaviorID : BaseDbKey<long>, IXmlSerializable
        {
            public CmItemBehaviorID() { }
            public CmItemBehaviorID(CmItemBehaviorID p)
            {
                this.m_val = p.m_val;
            }
            internal CmItemBehaviorID(long val) { m_val = val; }

            public CmItemBehaviorID Copy() { return new CmItemBehaviorID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long temp = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        /// <summary>
        /// A long key with the shared long pattern.
        /// </summary>
        public class CmItemID : BaseDbKey<long>, IXmlSerializable
        {
            public CmItemID() { }
            public CmItemID(CmItemID p)
            {
                this.m_val = p.m_val;
            }
            internal CmItemID(long val) { m_val = val; }

            public CmItemID Copy() { return new CmItemID(this); }

            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long temp = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null));
                m_val = temp;
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

        }
        public partial class CmItemItemsID : BaseDbKey<long>, IXmlSerializable
        {
            /// <summary>
            /// Parameterless constructor for this partial long key. XmlSerializer uses it to create
            /// an instance before deserializing it.
            /// </summary>
            public CmItemItemsID() { }
            public CmItemItemsID(CmItemItemsID p)
            {
                this.m_val = p.m_val;
            }
            /// <summary>
            /// Internal constructor storing the given long directly in m_val, as the other keys'
            /// value constructors do.
            /// </summary>
            internal CmItemItemsID(long val) { m_val = val; }

            /// <summary>
            /// Returns a new CmItemItemsID through the copy constructor, holding the same long
            /// value.
            /// </summary>
            public CmItemItemsID Copy() { return new CmItemItemsID(this); }

            /// <summary>
            /// Returns null, as the other keys here do, so no schema is supplied through this
            /// member.
            /// </summary>
            public System.Xml.Schema.XmlSchema GetSchema() { return null; }
        }
    }
}
