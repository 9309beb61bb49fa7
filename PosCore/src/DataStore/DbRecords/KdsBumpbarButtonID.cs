/*
 * Wraps a long key in a struct nested in DbKey so it cannot be confused with other kinds of key,
 * yet it converts implicitly to long. Instances come from the internal constructor, a copy, or XML
 * text, and equality, hashing, formatting and the Valid check all use the single field m_val.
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
		#region KdsBumpbarButtonID
		// This structure is to encapsulate a where identifier.
		public partial struct KdsBumpbarButtonID : IXmlSerializable
		{
			private long m_val;

			public KdsBumpbarButtonID(KdsBumpbarButtonID p)
			{ m_val = p.m_val; }

			internal KdsBumpbarButtonID(long val)
			{ m_val = val; }

			public KdsBumpbarButtonID Copy()
			{ return new KdsBumpbarButtonID(this); }

			public XmlSchema GetSchema()
			{ return null; }

			/// <summary>
			/// ReadElementContentAs yields the element text and moves past the end tag;
			/// Convert.ToInt64 then parses it and throws on text that is not a whole number in
			/// range.
			/// </summary>
			public void ReadXml(XmlReader reader)
			{
				System.Int64 l_Val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
				m_val = l_Val;
			}
			public void WriteXml(XmlWriter writer)
			{
				writer.WriteString(this.m_val.ToString());
			}

			public static bool operator ==(KdsBumpbarButtonID a, KdsBumpbarButtonID b)
			{ return a.m_val.Equals(b.m_val); }

			public static bool operator !=(KdsBumpbarButtonID a, KdsBumpbarButtonID b)
			{ return !(a == b); }

			/// <summary>
			/// Also accepts a boxed int or long with the same number, so a key of 7 matches 7 and
			/// 7L; any other type gives false.
			/// </summary>
			public override bool Equals(object obj)
			{
				if (obj is int)
				{
					return this.m_val == ((int)obj);
				}
				else if (obj is long)
				{
					return this.m_val == ((long)obj);
				}
				return (obj is KdsBumpbarButtonID) && (this.m_val == ((KdsBumpbarButtonID)obj).m_val);
			}

			public bool Equals(long p)
			{
                if ((object)p == null)
                    return false;

                return (this.m_val == p);
			}

			public override int GetHashCode()
			{
				return m_val.GetHashCode();
			}

			/// <summary>
			/// Zero, which a default struct also holds, means no key; negatives still count as
			/// valid.
			/// </summary>
			public bool Valid { get { return (!0L.Equals(m_val)); } }

			public override string ToString()
			{ return m_val.ToString(); }

			public static implicit operator long(KdsBumpbarButtonID p)
			{ return p.m_val; }

            public long Value
            {
                get
                {
                    return m_val;
                }
            }
		}
		#endregion KdsBumpbarButtonID
	};
};
