/*
 * Gives an int key its own struct nested in DbKey, so keys of different kinds are kept apart while
 * it still converts implicitly to int. Only code in the same assembly can create one from a raw
 * number; equality, hashing, text and XML all use the single field m_val.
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
		#region HierID
		// This structure is to encapsulate a where identifier.
		public partial struct HierID : IXmlSerializable
		{
			private int m_val;

			public HierID(HierID p)
			{ m_val = p.m_val; }

			internal HierID(int val)
			{ m_val = val; }

			public HierID Copy()
			{ return new HierID(this); }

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

			public static bool operator ==(HierID a, HierID b)
			{ return a.m_val.Equals(b.m_val); }

			public static bool operator !=(HierID a, HierID b)
			{ return !(a == b); }

			/// <summary>
			/// A boxed int compares directly and a boxed long after m_val is widened to long, so a
			/// key of 7 matches 7 and 7L; other types give false.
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
				return (obj is HierID) && (this.m_val == ((HierID)obj).m_val);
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
			/// Zero, also the default value of the struct, marks no key; any other value is valid.
			/// </summary>
			public bool Valid { get { return (!0.Equals(m_val)); } }

			public override string ToString()
			{ return m_val.ToString(); }

			public static implicit operator int(HierID p)
			{ return p.m_val; }

            public int Value
            {
                get
                {
                    return m_val;
                }
            }
		}
		#endregion HierID
	};
};
