/*
 * Wraps an int key in a struct nested in DbKey so keys of different kinds are not confused, while
 * it still converts implicitly to int. Only same-assembly code can build one from a raw number;
 * equality, hashing, text and XML all go through the single field m_val.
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
		#region HierUnitID
		// This structure is to encapsulate a where identifier.
		public partial struct HierUnitID : IXmlSerializable
		{
			private int m_val;

			public HierUnitID(HierUnitID p)
			{ m_val = p.m_val; }

			internal HierUnitID(int val)
			{ m_val = val; }

			public HierUnitID Copy()
			{ return new HierUnitID(this); }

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

			/// <summary>
			/// Compares only the wrapped numbers, and != is written as the negation of == so the
			/// two always agree.
			/// </summary>
			public static bool operator ==(HierUnitID a, HierUnitID b)
			{ return a.m_val.Equals(b.m_val); }

			public static bool operator !=(HierUnitID a, HierUnitID b)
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
				return (obj is HierUnitID) && (this.m_val == ((HierUnitID)obj).m_val);
			}

			public bool Equals(int p)
			{
                if ((object)p == null)
                    return false;

                return (this.m_val == p);
			}

			/// <summary>
			/// Uses the number's own hash, so keys equal under == also hash equal and behave as
			/// dictionary keys.
			/// </summary>
			public override int GetHashCode()
			{
				return m_val.GetHashCode();
			}

			public bool Valid { get { return (!0.Equals(m_val)); } }

			public override string ToString()
			{ return m_val.ToString(); }

			public static implicit operator int(HierUnitID p)
			{ return p.m_val; }

            public int Value
            {
                get
                {
                    return m_val;
                }
            }
		}
		#endregion HierUnitID
	};
};
