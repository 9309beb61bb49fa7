/*
 * Gives an int key its own struct nested in DbKey so it is not mixed up with other key types,
 * while it still converts implicitly to int. Values come from the internal constructor, a copy, or
 * XML, and every comparison, hash and string uses the single field m_val.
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
		#region JobCodeID
		// This structure is to encapsulate a where identifier.
		public partial struct JobCodeID : IXmlSerializable
		{
			private int m_val;

			public JobCodeID(JobCodeID p)
			{ m_val = p.m_val; }

			/// <summary>
			/// Internal, so only code in the same assembly can turn a raw int into this key.
			/// </summary>
			internal JobCodeID(int val)
			{ m_val = val; }

			public JobCodeID Copy()
			{ return new JobCodeID(this); }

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

			public static bool operator ==(JobCodeID a, JobCodeID b)
			{ return a.m_val.Equals(b.m_val); }

			public static bool operator !=(JobCodeID a, JobCodeID b)
			{ return !(a == b); }

			/// <summary>
			/// Boxed int and long compare by number too, so a key of 7 equals 7 and 7L; any other
			/// boxed type gives false.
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
				return (obj is JobCodeID) && (this.m_val == ((JobCodeID)obj).m_val);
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
			/// Zero, also the default value, marks no key; any other value counts as valid.
			/// </summary>
			public bool Valid { get { return (!0.Equals(m_val)); } }

			public override string ToString()
			{ return m_val.ToString(); }

			public static implicit operator int(JobCodeID p)
			{ return p.m_val; }

            public int Value
            {
                get
                {
                    return m_val;
                }
            }
		}
		#endregion JobCodeID
	};
};
