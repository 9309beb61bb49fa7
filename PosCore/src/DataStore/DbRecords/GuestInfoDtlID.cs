/*
 * Wraps a long key in a struct nested in DbKey so it is not mixed up with other kinds of key,
 * while still converting implicitly to long. A new value from a raw number can only come through
 * the internal constructor; callers elsewhere copy one or read it from XML. Equality, hashing,
 * text and XML all work on the one field m_val.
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
		#region GuestInfoDtlID
		// This structure is to encapsulate a where identifier.
		public partial struct GuestInfoDtlID : IXmlSerializable
		{
			private long m_val;

			public GuestInfoDtlID(GuestInfoDtlID p)
			{ m_val = p.m_val; }

			internal GuestInfoDtlID(long val)
			{ m_val = val; }

			public GuestInfoDtlID Copy()
			{ return new GuestInfoDtlID(this); }

			public XmlSchema GetSchema()
			{ return null; }

			public void ReadXml(XmlReader reader)
			{
				// ReadElementContentAs takes the element's text and moves the reader past its end
				// tag; Convert then parses it, and text that is not a whole number in range
				// throws.
				System.Int64 l_Val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
				m_val = l_Val;
			}
			public void WriteXml(XmlWriter writer)
			{
				writer.WriteString(this.m_val.ToString());
			}

			public static bool operator ==(GuestInfoDtlID a, GuestInfoDtlID b)
			{ return a.m_val.Equals(b.m_val); }

			public static bool operator !=(GuestInfoDtlID a, GuestInfoDtlID b)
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
				return (obj is GuestInfoDtlID) && (this.m_val == ((GuestInfoDtlID)obj).m_val);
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
			/// Zero, which a default struct also holds, marks no key; negative values still count
			/// as valid.
			/// </summary>
			public bool Valid { get { return (!0L.Equals(m_val)); } }

			public override string ToString()
			{ return m_val.ToString(); }

			public static implicit operator long(GuestInfoDtlID p)
			{ return p.m_val; }

            public long Value
            {
                get
                {
                    return m_val;
                }
            }
		}
		#endregion GuestInfoDtlID
	};
};
