/*
 * Keeps one long key as a distinct type nested in DbKey, converting implicitly to long but not
 * back. XML handling writes and reads the bare number, and comparison, hashing and ToString all
 * use that same field m_val, so these stay consistent with one another.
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
		#region HierStrucID
		// This structure is to encapsulate a where identifier.
		public partial struct HierStrucID : IXmlSerializable
		{
			private long m_val;

			/// <summary>
			/// The copy constructor and Copy both give a new struct with the same m_val; a later
			/// ReadXml on the copy leaves the original unchanged.
			/// </summary>
			public HierStrucID(HierStrucID p)
			{ m_val = p.m_val; }

			internal HierStrucID(long val)
			{ m_val = val; }

			public HierStrucID Copy()
			{ return new HierStrucID(this); }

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

			public static bool operator ==(HierStrucID a, HierStrucID b)
			{ return a.m_val.Equals(b.m_val); }

			public static bool operator !=(HierStrucID a, HierStrucID b)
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
				return (obj is HierStrucID) && (this.m_val == ((HierStrucID)obj).m_val);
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
			/// Zero, which is also the default, means no key; negatives count as valid.
			/// </summary>
			public bool Valid { get { return (!0L.Equals(m_val)); } }

			public override string ToString()
			{ return m_val.ToString(); }

			public static implicit operator long(HierStrucID p)
			{ return p.m_val; }

            public long Value
            {
                get
                {
                    return m_val;
                }
            }
		}
		#endregion HierStrucID
	};
};
