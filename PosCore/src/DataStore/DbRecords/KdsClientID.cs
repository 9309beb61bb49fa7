/*
 * Wraps a long key in a struct nested in DbKey so it is kept apart from other kinds of key while
 * converting implicitly to long. Unlike the internal constructor, the public FromValue lets
 * callers outside the assembly build a key from a raw number. Equality, hashing, text and XML all
 * use the single field m_val.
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
		#region KdsClientID
		// This structure is to encapsulate a where identifier.
		public partial struct KdsClientID : IXmlSerializable
		{
			private long m_val;

			public KdsClientID(KdsClientID p)
			{ m_val = p.m_val; }

			/// <summary>
			/// Internal, so outside the assembly FromValue is the way to make a key from a raw
			/// long.
			/// </summary>
			internal KdsClientID(long val)
			{ m_val = val; }

			public KdsClientID Copy()
			{ return new KdsClientID(this); }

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

			public static bool operator ==(KdsClientID a, KdsClientID b)
			{ return a.m_val.Equals(b.m_val); }

			public static bool operator !=(KdsClientID a, KdsClientID b)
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
				return (obj is KdsClientID) && (this.m_val == ((KdsClientID)obj).m_val);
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

			public bool Valid { get { return (!0L.Equals(m_val)); } }

			public override string ToString()
			{ return m_val.ToString(); }

			public static implicit operator long(KdsClientID p)
			{ return p.m_val; }

            public long Value
            {
                get
                {
                    return m_val;
                }
            }

            /// <summary>
            /// Builds a key straight from a raw long; FromValue(5) gives a key whose Value is 5 and
            /// whose Valid is true, while FromValue(0) gives a key that is not valid.
            /// </summary>
            public static KdsClientID FromValue(long val)
            {
                return new KdsClientID(val);
            }
		}
		#endregion KdsClientID
	};
};
