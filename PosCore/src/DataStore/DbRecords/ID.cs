/*
 * Wraps a long key in a struct nested in DbKey so it stays distinct from other key types while
 * converting implicitly to long. It can be built from a raw number only inside the assembly, and
 * its XML form, comparison, hashing and ToString all use the single field m_val.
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
		#region ID
		// This structure is to encapsulate a where identifier.
		public partial struct ID : IXmlSerializable
		{
			private long m_val;

			public ID(ID p)
			{ m_val = p.m_val; }

			internal ID(long val)
			{ m_val = val; }

			public ID Copy()
			{ return new ID(this); }

			public XmlSchema GetSchema()
			{ return null; }

			/// <summary>
			/// Reads the element's text and parses it as Int64; text that is not a whole number in
			/// range throws, and a value written by WriteXml reads back unchanged.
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

			public static bool operator ==(ID a, ID b)
			{ return a.m_val.Equals(b.m_val); }

			public static bool operator !=(ID a, ID b)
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
				return (obj is ID) && (this.m_val == ((ID)obj).m_val);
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
			/// Zero, the default for a new struct, marks no key; any other number, negatives
			/// included, is valid.
			/// </summary>
			public bool Valid { get { return (!0L.Equals(m_val)); } }

			public override string ToString()
			{ return m_val.ToString(); }

			public static implicit operator long(ID p)
			{ return p.m_val; }

            public long Value
            {
                get
                {
                    return m_val;
                }
            }
		}
		#endregion ID
	};
};
