/*
 * Wraps a long key in a struct nested in DbKey so it stays distinct from other kinds of key while
 * converting implicitly to long. A key comes from the internal constructor, a copy, XML text, or
 * the public FromValue, which is the only way shown here for code outside the assembly to build
 * one from a raw number. Comparison, hashing and formatting all use the single field m_val.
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
		#region KdsControllerID
		// This structure is to encapsulate a where identifier.
		public partial struct KdsControllerID : IXmlSerializable
		{
			private long m_val;

			public KdsControllerID(KdsControllerID p)
			{ m_val = p.m_val; }

			internal KdsControllerID(long val)
			{ m_val = val; }

			public KdsControllerID Copy()
			{ return new KdsControllerID(this); }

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

			public static bool operator ==(KdsControllerID a, KdsControllerID b)
			{ return a.m_val.Equals(b.m_val); }

			public static bool operator !=(KdsControllerID a, KdsControllerID b)
			{ return !(a == b); }

			/// <summary>
			/// Boxed int and long compare by number, so a key of 7 equals 7 and 7L; any other boxed
			/// type, a short included, gives false.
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
				return (obj is KdsControllerID) && (this.m_val == ((KdsControllerID)obj).m_val);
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
			/// Zero, also what a default struct holds, marks no key; any other value counts as
			/// valid.
			/// </summary>
			public bool Valid { get { return (!0L.Equals(m_val)); } }

			public override string ToString()
			{ return m_val.ToString(); }

			public static implicit operator long(KdsControllerID p)
			{ return p.m_val; }

            public long Value
            {
                get
                {
                    return m_val;
                }
            }

            /// <summary>
            /// FromValue(3) gives a valid key with Value 3, and FromValue(0) gives one whose Valid
            /// is false.
            /// </summary>
            public static KdsControllerID FromValue(long val)
            {
                return new KdsControllerID(val);
            }
		}
		#endregion KdsControllerID
	};
};
