/*
 * Gives an int key its own struct nested in DbKey, so different kinds of key are not confused
 * while it still converts implicitly to int. Instances come from the internal constructor, a copy,
 * or XML, and equality, hashing and text all rest on the single field m_val.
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
		#region InterfaceID
		// This structure is to encapsulate a where identifier.
		public partial struct InterfaceID : IXmlSerializable
		{
			private int m_val;

			public InterfaceID(InterfaceID p)
			{ m_val = p.m_val; }

			internal InterfaceID(int val)
			{ m_val = val; }

			public InterfaceID Copy()
			{ return new InterfaceID(this); }

			public XmlSchema GetSchema()
			{ return null; }

			public void ReadXml(XmlReader reader)
			{
				System.Int32 l_Val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = l_Val;
			}
			public void WriteXml(XmlWriter writer)
			{
				writer.WriteString(this.m_val.ToString());
			}

			public static bool operator ==(InterfaceID a, InterfaceID b)
			{ return a.m_val.Equals(b.m_val); }

			public static bool operator !=(InterfaceID a, InterfaceID b)
			{ return !(a == b); }

			/// <summary>
			/// A boxed int is compared directly and a boxed long after widening m_val, so a key of
			/// 7 equals 7 and 7L; other boxed types, including short, give false.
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
				return (obj is InterfaceID) && (this.m_val == ((InterfaceID)obj).m_val);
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

			/// <summary>
			/// Zero, which a default struct also holds, means no key; any other value is valid.
			/// </summary>
			public bool Valid { get { return (!0.Equals(m_val)); } }

			public override string ToString()
			{ return m_val.ToString(); }

			public static implicit operator int(InterfaceID p)
			{ return p.m_val; }

            public int Value
            {
                get
                {
                    return m_val;
                }
            }
		}
		#endregion InterfaceID
	};
};
