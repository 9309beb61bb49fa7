/*
 * Gives an integer key its own type nested in DbKey, so different kinds of key are not mixed up,
 * while it still converts implicitly to int. Equality, hashing, ToString and the Valid check all
 * work on the wrapped m_val.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
	public partial struct DbKey
	{
		#region GstID
		// This structure is to encapsulate a where identifier.
		public partial struct GstID : IXmlSerializable
		{
			public static bool operator ==(GstID a, GstID b)
			{ return a.m_val.Equals(b.m_val); }

			public static bool operator !=(GstID a, GstID b)
			{ return !(a == b); }

			/// <summary>
			/// A boxed int or long holding the same number also counts as equal, so a key of 7
			/// matches both 7 and 7L; any other boxed type, a short included, gives false.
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
				return (obj is GstID) && (this.m_val == ((GstID)obj).m_val);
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

			public static implicit operator int(GstID p)
			{ return p.m_val; }

            public int Value
            {
                get
                {
                    return m_val;
                }
            }
		}
		#endregion GstID
	};
};
