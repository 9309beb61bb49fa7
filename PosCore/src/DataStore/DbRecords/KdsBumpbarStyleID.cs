/*
 * Keeps one long key as a distinct struct nested in DbKey, converting implicitly to long but never
 * back. Its XML form is the bare number, and comparison, hashing and ToString all read the same
 * field m_val, so an equal pair of keys always shares the same hash and text.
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
		#region KdsBumpbarStyleID
		// This structure is to encapsulate a where identifier.
		public partial struct KdsBumpbarStyleID : IXmlSerializable
		{
			private long m_val;

			/// <summary>
			/// The copy constructor and Copy both produce a new struct holding the same m_val; a
			/// later ReadXml on the copy does not touch the original.
			/// </summary>
			public KdsBumpbarStyleID(KdsBumpbarStyleID p)
			{ m_val = p.m_val; }

			internal KdsBumpbarStyleID(long val)
			{ m_val = val; }

			public KdsBumpbarStyleID Copy()
			{ return new KdsBumpbarStyleID(this); }

			public XmlSchema GetSchema()
			{ return null; }

			public void ReadXml(XmlReader reader)
			{
				System.Int64 l_Val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
				m_val = l_Val;
			}
			/// <summary>
			/// Writes only the digits; the serializer writes the enclosing element, so a key of 42
			/// appears as the text 42 inside it.
			/// </summary>
			public void WriteXml(XmlWriter writer)
			{
				writer.WriteString(this.m_val.ToString());
			}

			public static bool operator ==(KdsBumpbarStyleID a, KdsBumpbarStyleID b)
			{ return a.m_val.Equals(b.m_val); }

			public static bool operator !=(KdsBumpbarStyleID a, KdsBumpbarStyleID b)
			{ return !(a == b); }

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
				return (obj is KdsBumpbarStyleID) && (this.m_val == ((KdsBumpbarStyleID)obj).m_val);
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

			public bool Valid { get { return (!0L.Equals(m_val)); } }

			public override string ToString()
			{ return m_val.ToString(); }

			/// <summary>
			/// Implicit, so the key can be used wherever a long is expected without a cast.
			/// </summary>
			public static implicit operator long(KdsBumpbarStyleID p)
			{ return p.m_val; }

            public long Value
            {
                get
                {
                    return m_val;
                }
            }
		}
		#endregion KdsBumpbarStyleID
	};
};
