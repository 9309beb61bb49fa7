/*
 * Wraps a long key in a struct nested in DbKey. An instance is built from a raw long through the
 * internal constructor or copied from another, and its XML form is the bare number, read back with
 * Convert.ToInt64.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
	public partial struct DbKey
	{
		#region KdsHighlightSchemeID
		// This structure is to encapsulate a where identifier.
		public partial struct KdsHighlightSchemeID : IXmlSerializable
		{
			private long m_val;

			public KdsHighlightSchemeID(KdsHighlightSchemeID p)
			{ m_val = p.m_val; }

			internal KdsHighlightSchemeID(long val)
			{ m_val = val; }

			public KdsHighlightSchemeID Copy()
			{ return new KdsHighlightSchemeID(this); }

			public XmlSchema GetSchema()
			{ return null; }

			public void ReadXml(XmlReader reader)
			{
				System.Int64 l_Val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
				m_val = l_Val;
			}
			public void WriteXml(XmlWriter writer)
			{
				writer.WriteString(this.m_val.ToString());
			}

			/// <summary>
			/// Two keys are equal when their numbers match, and != is the negation of ==.
			/// </summary>
			public static bool operator ==(KdsHighlightSchemeID a, KdsHighlightSchemeID b)
			{ return a.m_val.Equals(b.m_val); }

			public static bool operator !=(KdsHighlightSchemeID a, KdsHighlightSchemeID b)
			{ return !(a == b); }
		}
		#endregion KdsHighlightSchemeID
	};
};
