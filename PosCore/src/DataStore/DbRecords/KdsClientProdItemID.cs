/*
 * Gives a long key its own struct nested in DbKey, so it cannot be passed where another kind of
 * key is expected, while it still converts implicitly to long. Only same-assembly code can create
 * one from a raw number; XML reading and writing, equality, hashing and ToString all work on the
 * single field m_val.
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
		#region KdsClientProdItemID
		// This structure is to encapsulate a where identifier.
		public partial struct KdsClientProdItemID : IXmlSerializable
		{
			private long m_val;

			public KdsClientProdItemID(KdsClientProdItemID p)
			{ m_val = p.m_val; }

			internal KdsClientProdItemID(long val)
			{ m_val = val; }

			public KdsClientProdItemID Copy()
			{ return new KdsClientProdItemID(this); }

			public XmlSchema GetSchema()
			{ return null; }

			/// <summary>
			/// Parses the element's text as Int64 after ReadElementContentAs moves past the end
			/// tag; empty, non-numeric or out-of-range text throws.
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

			public static bool operator ==(KdsClientProdItemID a, KdsClientProdItemID b)
			{ return a.m_val.Equals(b.m_val); }

			public static bool operator !=(KdsClientProdItemID a, KdsClientProdItemID b)
			{ return !(a == b); }

			/// <summary>
			/// A boxed int or long holding the same number is equal as well, so a key of 7 matches
			/// 7 and 7L; other boxed types give false.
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
				return (obj is KdsClientProdItemID) && (this.m_val == ((KdsClientProdItemID)obj).m_val);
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
			/// Zero marks no key; any other value, negative included, is valid.
			/// </summary>
			public bool Valid { get { return (!0L.Equals(m_val)); } }

			public override string ToString()
			{ return m_val.ToString(); }

			public static implicit operator long(KdsClientProdItemID p)
			{ return p.m_val; }

            public long Value
            {
                get
                {
                    return m_val;
                }
            }
		}
		#endregion KdsClientProdItemID
	};
};
