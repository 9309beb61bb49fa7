/*
 * Gives an int key its own struct nested in DbKey, converting implicitly to int but never
 * implicitly from it. A value comes from the internal constructor, a copy, or XML text, and all
 * comparison, hashing and formatting use the single field m_val.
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
		#region HlpScrnID
		// This structure is to encapsulate a where identifier.
		public partial struct HlpScrnID : IXmlSerializable
		{
			private int m_val;

			public HlpScrnID(HlpScrnID p)
			{ m_val = p.m_val; }

			internal HlpScrnID(int val)
			{ m_val = val; }

			public HlpScrnID Copy()
			{ return new HlpScrnID(this); }

			public XmlSchema GetSchema()
			{ return null; }

			/// <summary>
			/// ReadElementContentAs returns the element text and moves past the end tag;
			/// Convert.ToInt32 then parses it, throwing on text that is not a whole number within
			/// int range.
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

			public static bool operator ==(HlpScrnID a, HlpScrnID b)
			{ return a.m_val.Equals(b.m_val); }

			public static bool operator !=(HlpScrnID a, HlpScrnID b)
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
				return (obj is HlpScrnID) && (this.m_val == ((HlpScrnID)obj).m_val);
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
			/// Implicit, so the key can be passed wherever an int is expected without a cast.
			/// </summary>
			public static implicit operator int(HlpScrnID p)
			{ return p.m_val; }

            public int Value
            {
                get
                {
                    return m_val;
                }
            }
		}
		#endregion HlpScrnID
	};
};
