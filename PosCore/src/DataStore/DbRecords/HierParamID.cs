/*
 * Wraps an int key in its own struct nested in DbKey so it cannot be passed where another kind of
 * key is expected, yet it still converts implicitly to int. Values are created by the internal
 * constructor, copied, or read from XML, and everything else works on the single field m_val.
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
		#region HierParamID
		// This structure is to encapsulate a where identifier.
		public partial struct HierParamID : IXmlSerializable
		{
			private int m_val;

			public HierParamID(HierParamID p)
			{ m_val = p.m_val; }

			internal HierParamID(int val)
			{ m_val = val; }

			public HierParamID Copy()
			{ return new HierParamID(this); }

			public XmlSchema GetSchema()
			{ return null; }

			/// <summary>
			/// Parses the element text through Convert, so a number beyond the int range throws
			/// OverflowException and empty or non-numeric text throws FormatException.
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

			public static bool operator ==(HierParamID a, HierParamID b)
			{ return a.m_val.Equals(b.m_val); }

			public static bool operator !=(HierParamID a, HierParamID b)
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
				return (obj is HierParamID) && (this.m_val == ((HierParamID)obj).m_val);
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
			/// Lets the key go straight into int arithmetic or parameters; there is no conversion
			/// the other way, so an int never becomes this key by accident.
			/// </summary>
			public static implicit operator int(HierParamID p)
			{ return p.m_val; }

            public int Value
            {
                get
                {
                    return m_val;
                }
            }
		}
		#endregion HierParamID
	};
};
