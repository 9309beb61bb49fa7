/*
 * Wraps an int key in a struct nested in DbKey, keeping it apart from other kinds of key while
 * allowing implicit conversion to int. Creation from a raw number is internal to the assembly, and
 * XML reading and writing, comparison, hashing and ToString all use the single field m_val.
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
		#region InterfaceLinkID
		// This structure is to encapsulate a where identifier.
		public partial struct InterfaceLinkID : IXmlSerializable
		{
			private int m_val;

			public InterfaceLinkID(InterfaceLinkID p)
			{ m_val = p.m_val; }

			internal InterfaceLinkID(int val)
			{ m_val = val; }

			public InterfaceLinkID Copy()
			{ return new InterfaceLinkID(this); }

			/// <summary>
			/// Returns null, as IXmlSerializable expects when the type supplies no schema of its
			/// own.
			/// </summary>
			public XmlSchema GetSchema()
			{ return null; }

			/// <summary>
			/// Parses the element's text with Convert.ToInt32, so out-of-range or non-numeric text
			/// throws; a value written by WriteXml reads back unchanged.
			/// </summary>
			public void ReadXml(XmlReader reader)
			{
				System.Int32 l_Val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = l_Val;
			}
			public void WriteXml(XmlWriter writer)
			{
				writer.WriteString(this.m_val.ToString());
			}

			public static bool operator ==(InterfaceLinkID a, InterfaceLinkID b)
			{ return a.m_val.Equals(b.m_val); }

			public static bool operator !=(InterfaceLinkID a, InterfaceLinkID b)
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
				return (obj is InterfaceLinkID) && (this.m_val == ((InterfaceLinkID)obj).m_val);
			}

			public bool Equals(int p)
			{
                if ((object)p == null)
                    return false;

                return (this.m_val == p);
			}

			public override int GetHashCode()
			{
				return m_val.GetHashCode();
			}

			public bool Valid { get { return (!0.Equals(m_val)); } }

			public override string ToString()
			{ return m_val.ToString(); }

			/// <summary>
			/// Implicit and one-way: the key turns into an int without a cast, but an int never
			/// turns into this key.
			/// </summary>
			public static implicit operator int(InterfaceLinkID p)
			{ return p.m_val; }

            public int Value
            {
                get
                {
                    return m_val;
                }
            }
		}
		#endregion InterfaceLinkID
	};
};
