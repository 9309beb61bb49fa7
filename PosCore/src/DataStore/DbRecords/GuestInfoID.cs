/*
 * Holds one long key as its own type nested in DbKey, so it stays distinct from other key types
 * but converts implicitly to long. XML reading and writing, comparison, hashing and ToString each
 * work on the same single field, m_val, so two keys are equal exactly when their numbers match.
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
		#region GuestInfoID
		// This structure is to encapsulate a where identifier.
		public partial struct GuestInfoID : IXmlSerializable
		{
			private long m_val;

			public GuestInfoID(GuestInfoID p)
			{ m_val = p.m_val; }

			internal GuestInfoID(long val)
			{ m_val = val; }

			public GuestInfoID Copy()
			{ return new GuestInfoID(this); }

			public XmlSchema GetSchema()
			{ return null; }

			public void ReadXml(XmlReader reader)
			{
				System.Int64 l_Val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
				m_val = l_Val;
			}
			/// <summary>
			/// Writes the number as bare text; the serializer supplies the enclosing element, and
			/// ReadXml parses that same text back into m_val.
			/// </summary>
			public void WriteXml(XmlWriter writer)
			{
				writer.WriteString(this.m_val.ToString());
			}

			public static bool operator ==(GuestInfoID a, GuestInfoID b)
			{ return a.m_val.Equals(b.m_val); }

			public static bool operator !=(GuestInfoID a, GuestInfoID b)
			{ return !(a == b); }

			/// <summary>
			/// Boxed int and long also compare by number, so a key of 7 equals 7 and 7L; any other
			/// boxed type, a short included, gives false.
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
				return (obj is GuestInfoID) && (this.m_val == ((GuestInfoID)obj).m_val);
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

			public static implicit operator long(GuestInfoID p)
			{ return p.m_val; }

            public long Value
            {
                get
                {
                    return m_val;
                }
            }
		}
		#endregion GuestInfoID
	};
};
