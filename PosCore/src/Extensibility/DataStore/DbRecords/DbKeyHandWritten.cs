/*
 * Defines key types inside the partial DbKey class; each stores one int or long in the inherited
 * m_val and reads and writes itself through IXmlSerializable. Apart from TimePeriodID, each key
 * has a parameterless constructor that XmlSerializer needs to create it before ReadXml, a copy
 * constructor used by Copy, and an internal constructor taking the raw number. VoidReasonID and
 * WorkstationID also expose that constructor through a public FromValue. WriteXml emits the number
 * as the element's text and ReadXml parses it back, so a key holding 42 round-trips as the text
 * "42".
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.DbConstants;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
using System.Xml.Serialization;
using System.Xml;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public partial class DbKey
    {
        public partial class TimePeriodID : BaseDbKey<int>, IXmlSerializable
        {
            /// <summary>
            /// Returns no schema; the XML form is set wholly by ReadXml and WriteXml.
            /// </summary>
            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// Reads the current element's text, parses it as an int, and moves the reader past the
            /// element. Text such as "abc", or an empty element, throws FormatException, and a
            /// number beyond int range throws OverflowException.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                // The parsed number is wrapped in a new key and cast back to int through the key
                // type's explicit conversion; only the resulting int is kept in m_val.
                m_val = (int)new TimePeriodID(val);
            }
            /// <summary>
            /// Writes just the number as text, so -5 becomes "-5". The surrounding element comes
            /// from the serializer, which gives the shape ReadXml reads back.
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// Int-valued key with the full set of constructors, Copy and the XML members.
        /// </summary>
        public class TmClkParmID : BaseDbKey<int>, IXmlSerializable
        {
            /// <summary>
            /// Leaves m_val as the base class starts it; XmlSerializer builds the key this way
            /// before ReadXml fills it.
            /// </summary>
            public TmClkParmID()
            {
            }
            /// <summary>
            /// Copies p's number; a null p throws NullReferenceException.
            /// </summary>
            public TmClkParmID( TmClkParmID p)
            {
                m_val = p.m_val;
            }
            /// <summary>
            /// Internal, so code outside the assembly cannot wrap a raw int directly.
            /// </summary>
            internal TmClkParmID(int val)
            {
                m_val = val;
            }
            /// <summary>
            /// Returns a separate key object holding the same number.
            /// </summary>
            public TmClkParmID Copy()
            {
                return new TmClkParmID(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// Parsing allows surrounding whitespace and a sign, so " +7 " reads as 7.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = (int)new TmClkParmID(val);
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// Int-valued key laid out like TmClkParmID.
        /// </summary>
        public class TmsParamID : BaseDbKey<int>, IXmlSerializable
        {
            public TmsParamID()
            {
            }
            public TmsParamID( TmsParamID p)
            {
                m_val = p.m_val;
            }
            /// <summary>
            /// Wraps a raw int as-is; no range check is made.
            /// </summary>
            internal TmsParamID(int val)
            {
                m_val = val;
            }
            public TmsParamID Copy()
            {
                return new TmsParamID(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// Non-numeric text throws FormatException and leaves m_val unchanged.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = (int)new TmsParamID(val);
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// Int-valued key with copy, internal raw-value constructor and XML round-trip.
        /// </summary>
        public class TrkGrpID : BaseDbKey<int>, IXmlSerializable
        {
            public TrkGrpID()
            {
            }
            /// <summary>
            /// A null argument throws NullReferenceException.
            /// </summary>
            public TrkGrpID( TrkGrpID p)
            {
                m_val = p.m_val;
            }
            internal TrkGrpID(int val)
            {
                m_val = val;
            }
            public TrkGrpID Copy()
            {
                return new TrkGrpID(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// Reads "123" as 123; "3000000000" exceeds int range and throws OverflowException.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = (int)new TrkGrpID(val);
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// Int-valued key following the same pattern.
        /// </summary>
        public class TrServicesServNameID : BaseDbKey<int>, IXmlSerializable
        {
            public TrServicesServNameID()
            {
            }
            public TrServicesServNameID( TrServicesServNameID p)
            {
                m_val = p.m_val;
            }
            internal TrServicesServNameID(int val)
            {
                m_val = val;
            }
            /// <summary>
            /// The copy shares no object with this key, only its number.
            /// </summary>
            public TrServicesServNameID Copy()
            {
                return new TrServicesServNameID(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// Consumes the whole element, so the reader stands after it when this returns.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = (int)new TrServicesServNameID(val);
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// Long-valued key: m_val and the raw-value constructor use long, and ReadXml parses with
        /// ToInt64.
        /// </summary>
        public class TzIndex : BaseDbKey<long>, IXmlSerializable
        {
            public TzIndex()
            {
            }
            public TzIndex( TzIndex p)
            {
                m_val = p.m_val;
            }
            internal TzIndex(long val)
            {
                m_val = val;
            }
            public TzIndex Copy()
            {
                return new TzIndex(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// Uses Convert.ToInt64, so "9000000000" reads successfully where the int keys throw
            /// OverflowException.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = (long)new TzIndex(val);
            }
            /// <summary>
            /// Writes the full long value, e.g. 9000000000 as "9000000000".
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// Long-valued key, built the same way as TzIndex.
        /// </summary>
        public class UserExpAssignmentID : BaseDbKey<long>, IXmlSerializable
        {
            public UserExpAssignmentID()
            {
            }
            public UserExpAssignmentID( UserExpAssignmentID p)
            {
                m_val = p.m_val;
            }
            internal UserExpAssignmentID(long val)
            {
                m_val = val;
            }
            public UserExpAssignmentID Copy()
            {
                return new UserExpAssignmentID(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// Parses the element text as a long; empty text throws FormatException.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                long val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
                m_val = (long)new UserExpAssignmentID(val);
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// Int-valued key that also offers a public FromValue factory.
        /// </summary>
        public class VoidReasonID : BaseDbKey<int>, IXmlSerializable
        {
            public VoidReasonID()
            {
            }
            public VoidReasonID( VoidReasonID p)
            {
                m_val = p.m_val;
            }
            internal VoidReasonID(int val)
            {
                m_val = val;
            }
            public VoidReasonID Copy()
            {
                return new VoidReasonID(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// A value written by WriteXml reads back unchanged, e.g. "8" to 8.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = (int)new VoidReasonID(val);
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            /// <summary>
            /// Public route to the internal raw-value constructor, so callers outside the assembly
            /// can build a VoidReasonID from a number, e.g. FromValue(3) holds 3.
            /// </summary>
            public static VoidReasonID FromValue(int val)
            {
                return new VoidReasonID(val);
            }
        }

        /// <summary>
        /// Int-valued key with the standard constructors and XML members.
        /// </summary>
        public class WkstaOrdDvcID : BaseDbKey<int>, IXmlSerializable
        {
            public WkstaOrdDvcID()
            {
            }
            public WkstaOrdDvcID( WkstaOrdDvcID p)
            {
                m_val = p.m_val;
            }
            internal WkstaOrdDvcID(int val)
            {
                m_val = val;
            }
            /// <summary>
            /// Equivalent to new WkstaOrdDvcID(this).
            /// </summary>
            public WkstaOrdDvcID Copy()
            {
                return new WkstaOrdDvcID(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = (int)new WkstaOrdDvcID(val);
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// Int-valued key following the same pattern.
        /// </summary>
        public class WkstaParamID : BaseDbKey<int>, IXmlSerializable
        {
            public WkstaParamID()
            {
            }
            public WkstaParamID( WkstaParamID p)
            {
                m_val = p.m_val;
            }
            internal WkstaParamID(int val)
            {
                m_val = val;
            }
            public WkstaParamID Copy()
            {
                return new WkstaParamID(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// Uses the default XML reading path: element text, then Convert.ToInt32.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = (int)new WkstaParamID(val);
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// Int-valued key following the same pattern.
        /// </summary>
        public class WkstaPrtID : BaseDbKey<int>, IXmlSerializable
        {
            public WkstaPrtID()
            {
            }
            public WkstaPrtID( WkstaPrtID p)
            {
                m_val = p.m_val;
            }
            internal WkstaPrtID(int val)
            {
                m_val = val;
            }
            public WkstaPrtID Copy()
            {
                return new WkstaPrtID(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// A negative value such as "-1" parses normally.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = (int)new WkstaPrtID(val);
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// Int-valued key following the same pattern.
        /// </summary>
        public class WkstaRvcTouchscrnID : BaseDbKey<int>, IXmlSerializable
        {
            public WkstaRvcTouchscrnID()
            {
            }
            public WkstaRvcTouchscrnID( WkstaRvcTouchscrnID p)
            {
                m_val = p.m_val;
            }
            internal WkstaRvcTouchscrnID(int val)
            {
                m_val = val;
            }
            /// <summary>
            /// Returns a new key with this key's number.
            /// </summary>
            public WkstaRvcTouchscrnID Copy()
            {
                return new WkstaRvcTouchscrnID(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = (int)new WkstaRvcTouchscrnID(val);
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// Int-valued key following the same pattern.
        /// </summary>
        public class WkstnRoutingGroupID : BaseDbKey<int>, IXmlSerializable
        {
            public WkstnRoutingGroupID()
            {
            }
            public WkstnRoutingGroupID( WkstnRoutingGroupID p)
            {
                m_val = p.m_val;
            }
            internal WkstnRoutingGroupID(int val)
            {
                m_val = val;
            }
            public WkstnRoutingGroupID Copy()
            {
                return new WkstnRoutingGroupID(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// Non-numeric content throws before m_val is touched.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = (int)new WkstnRoutingGroupID(val);
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// Int-valued key following the same pattern.
        /// </summary>
        public class WorkstationDeviceID : BaseDbKey<int>, IXmlSerializable
        {
            public WorkstationDeviceID()
            {
            }
            public WorkstationDeviceID( WorkstationDeviceID p)
            {
                m_val = p.m_val;
            }
            internal WorkstationDeviceID(int val)
            {
                m_val = val;
            }
            public WorkstationDeviceID Copy()
            {
                return new WorkstationDeviceID(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// Reads the number back in the same plain-text form that WriteXml writes.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = (int)new WorkstationDeviceID(val);
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }

        /// <summary>
        /// Int-valued key that, like VoidReasonID, has a public FromValue factory.
        /// </summary>
        public class WorkstationID : BaseDbKey<int>, IXmlSerializable
        {
            public WorkstationID()
            {
            }
            public WorkstationID( WorkstationID p)
            {
                m_val = p.m_val;
            }
            internal WorkstationID(int val)
            {
                m_val = val;
            }
            public WorkstationID Copy()
            {
                return new WorkstationID(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = (int)new WorkstationID(val);
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
            /// <summary>
            /// Builds a key from a raw int through the internal constructor, e.g. FromValue(12)
            /// holds 12.
            /// </summary>
            public static WorkstationID FromValue(int val)
            {
                return new WorkstationID(val);
            }
        }

        /// <summary>
        /// Int-valued key following the same pattern.
        /// </summary>
        public class WorkstationThemeID : BaseDbKey<int>, IXmlSerializable
        {
            public WorkstationThemeID()
            {
            }
            public WorkstationThemeID( WorkstationThemeID p)
            {
                m_val = p.m_val;
            }
            internal WorkstationThemeID(int val)
            {
                m_val = val;
            }
            public WorkstationThemeID Copy()
            {
                return new WorkstationThemeID(this);
            }
            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }
            /// <summary>
            /// Reads and parses the element text; range or format errors throw from
            /// Convert.ToInt32.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                int val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                m_val = (int)new WorkstationThemeID(val);
            }
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }
        }
    }
}
