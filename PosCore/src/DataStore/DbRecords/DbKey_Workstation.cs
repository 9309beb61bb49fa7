/*
 * Adds workstation id types to the nested key structs of DbKey; each one wraps a single int, so an
 * id of one kind is not accepted where another kind is expected. Every struct writes itself as
 * bare element text through IXmlSerializable, compares by its int, hashes as that int and converts
 * implicitly to int. Zero counts as not valid, and any other value, negative ones included, is
 * valid. WorkstationDeviceID, WorkstationID and WorkstationThemeID take an int only through an
 * internal constructor, so code outside the assembly gets them by copying, by reading XML, as the
 * default zero, or for WorkstationID through FromValue.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Elmetor.PosCore.DataStore.DbRecords
{
	public partial struct DbKey
	{
	    public partial struct WkstnRoutingGroupID : IXmlSerializable
	    {
	        /// <summary>
	        /// Builds the copy with the copy constructor; plain assignment of the struct already
	        /// copies the same single int, so both give equal ids.
	        /// </summary>
	        public WkstnRoutingGroupID Copy()
	        {
	            return new WkstnRoutingGroupID(this);
	        }

			#region IXmlSerializable Members

			/// <summary>
			/// Null is the usual IXmlSerializable answer when no schema is supplied, so the
			/// serializer relies on ReadXml and WriteXml alone.
			/// </summary>
			public System.Xml.Schema.XmlSchema GetSchema()
			{
				return null;
			}

			public void ReadXml(System.Xml.XmlReader reader)
			{
				int proxyKeyval;
				// ReadElementContentAs consumes the whole element and moves past its end tag;
				// Convert.ToInt32 throws FormatException for non-numeric text and
				// OverflowException for values beyond the int range, and either way m_val stays
				// unchanged.
				proxyKeyval = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				// The struct is changed in place, so calling ReadXml on a copy leaves the original
				// untouched.
				this.m_val = proxyKeyval;
			}

		    public void WriteXml(System.Xml.XmlWriter writer)
			{
				// Writes only the number as text, with no element of its own; the serializer
				// supplies the surrounding element, so an id of 42 is written as the text 42
				// inside it and reads back as 42.
				writer.WriteString(m_val.ToString());
			}

			#endregion

			#region Operator Overloads

			public static bool operator == (WkstnRoutingGroupID a, WkstnRoutingGroupID b)
			{
				// Compares only the wrapped ints, so two ids are equal exactly when their numbers
				// match.
				return a.m_val.Equals(b.m_val);
			}

			public static bool operator != (WkstnRoutingGroupID a, WkstnRoutingGroupID b)
			{
				return !(a == b);
			}

			public override bool Equals(object obj)
			{
				// Accepts a boxed int or long as well as the struct itself: for m_val 7,
				// Equals((object)7) and Equals((object)7L) are true, while a boxed short 7 or a
				// different id type holding 7 gives false.
				if (obj is int)
				{
					return m_val == (int)obj;
				}
				else if (obj is long)
				{
					// The int is widened to long for this comparison, so a long outside the int
					// range never matches.
					return m_val == (long)obj;
				}

				return (obj is WkstnRoutingGroupID) && (m_val == ((WkstnRoutingGroupID)obj).m_val);
			}

			/// <summary>
			/// This overload lets an id be compared with an int directly, without boxing it through
			/// the object overload.
			/// </summary>
			public bool Equals(int p)
			{
				if (System.Object.ReferenceEquals(p, null))
				{
					return false;
				}
				return (m_val == p);
			}

			// used to suppress compiler warning #CS0659
			public override int GetHashCode()
			{
				// Hashes as the int itself, matching the equality above, so equal ids land in the
				// same hash bucket.
				return m_val.GetHashCode();
			}

			#endregion Operator Overloads

			#region Properties 

			public bool Valid
			{
				// Only zero is invalid: a default WkstnRoutingGroupID, or one read from 0, gives
				// false, while -1 gives true.
				get { return (0).Equals(m_val)==false; }
			}
			public override string ToString()
			{
				return m_val.ToString();
			}

			// C#, C++ conversion operator from this datatype to another.
			public static implicit operator int(WkstnRoutingGroupID p)
			{
				// No conversion from int back to this struct is declared here, so going the other
				// way needs a constructor.
				return p.m_val;
			}

            public int Value
            {
                get { return m_val; }
            }

			#endregion Properties 
	    }

        public partial struct WorkstationDeviceID : IXmlSerializable
        {
            /// <summary>
            /// This is the only state, and every member reads or writes this single int.
            /// </summary>
            private int m_val;

            /// <summary>
            /// This copy constructor is public while the int constructor below is internal, so
            /// outside the assembly a device id comes from an existing one, from XML, or as the
            /// default zero.
            /// </summary>
            public WorkstationDeviceID(WorkstationDeviceID p)
            {
                this.m_val = p.m_val;
            }

            internal WorkstationDeviceID(int val)
            {
                this.m_val = val;
            }

            public WorkstationDeviceID Copy()
            {
                return new WorkstationDeviceID(this);
            }

            #region IXmlSerializable Members

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int proxyKeyval;
                // An element holding 12 sets the id to 12, and bad text throws before m_val
                // changes.
                proxyKeyval = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                this.m_val = proxyKeyval;
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            #endregion

            #region Operator Overloads

            public static bool operator ==(WorkstationDeviceID a, WorkstationDeviceID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(WorkstationDeviceID a, WorkstationDeviceID b)
            {
                return !(a == b);
            }

            public override bool Equals(object obj)
            {
                if (obj is int)
                {
                    return m_val == (int)obj;
                }
                else if (obj is long)
                {
                    return m_val == (long)obj;
                }

                // A WorkstationID holding the same number is still unequal here, because the type
                // check fails.
                return (obj is WorkstationDeviceID) && (m_val == ((WorkstationDeviceID)obj).m_val);
            }

            public bool Equals(int p)
            {
                if (System.Object.ReferenceEquals(p, null))
                {
                    return false;
                }
                return (m_val == p);
            }

            // used to suppress compiler warning #CS0659
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            #endregion Operator Overloads

            #region Properties

            public bool Valid
            {
                // Zero means unset; any other number, negative ones included, reads as valid.
                get { return (0).Equals(m_val) == false; }
            }
            public override string ToString()
            {
                return m_val.ToString();
            }

            // C#, C++ conversion operator from this datatype to another.
            public static implicit operator int(WorkstationDeviceID p)
            {
                return p.m_val;
            }

            public int Value
            {
                get { return m_val; }
            }

            #endregion Properties
        }
	 
        public partial struct WorkstationID : IXmlSerializable
        {
            private int m_val;

            public WorkstationID(WorkstationID p)
            {
                this.m_val = p.m_val;
            }

            /// <summary>
            /// Internal; outside the assembly, FromValue is the public way to wrap an int, and it
            /// passes any value straight through, zero included.
            /// </summary>
            internal WorkstationID(int val)
            {
                this.m_val = val;
            }

            public WorkstationID Copy()
            {
                return new WorkstationID(this);
            }

            #region IXmlSerializable Members

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int proxyKeyval;
                proxyKeyval = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                // A value read here replaces whatever the struct held; reading 0 leaves an id
                // whose Valid is false.
                this.m_val = proxyKeyval;
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            #endregion

            #region Operator Overloads

            public static bool operator ==(WorkstationID a, WorkstationID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(WorkstationID a, WorkstationID b)
            {
                return !(a == b);
            }

            public override bool Equals(object obj)
            {
                if (obj is int)
                {
                    return m_val == (int)obj;
                }
                else if (obj is long)
                {
                    return m_val == (long)obj;
                }

                return (obj is WorkstationID) && (m_val == ((WorkstationID)obj).m_val);
            }

            public bool Equals(int p)
            {
                if (System.Object.ReferenceEquals(p, null))
                {
                    return false;
                }
                return (m_val == p);
            }

            // used to suppress compiler warning #CS0659
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            #endregion Operator Overloads

            #region Properties

            public bool Valid
            {
                get { return (0).Equals(m_val) == false; }
            }
            public override string ToString()
            {
                return m_val.ToString();
            }

            // C#, C++ conversion operator from this datatype to another.
            public static implicit operator int(WorkstationID p)
            {
                // Lets a WorkstationID be used wherever an int is expected; for example, int n =
                // id gives its number.
                return p.m_val;
            }

            public int Value
            {
                get { return m_val; }
            }

            /// <summary>
            /// Public factory for the internal int constructor: FromValue(3).Valid is true and
            /// FromValue(0).Valid is false.
            /// </summary>
            public static WorkstationID FromValue(int val)
            {
                return new WorkstationID(val);
            }
            #endregion Properties
        }

        public partial struct WorkstationThemeID : IXmlSerializable
        {
            /// <summary>
            /// Has the same single-int layout as the other workstation ids, but is a separate type,
            /// and nothing here converts it to another id type.
            /// </summary>
            private int m_val;

            public WorkstationThemeID(WorkstationThemeID p)
            {
                this.m_val = p.m_val;
            }

            /// <summary>
            /// Internal, so code outside the assembly cannot call it with an int.
            /// </summary>
            internal WorkstationThemeID(int val)
            {
                this.m_val = val;
            }

            public WorkstationThemeID Copy()
            {
                return new WorkstationThemeID(this);
            }

            #region IXmlSerializable Members

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                int proxyKeyval;
                proxyKeyval = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
                // Assigned only after parsing succeeds, so a parse exception leaves the previous
                // theme id in place.
                this.m_val = proxyKeyval;
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(m_val.ToString());
            }

            #endregion

            #region Operator Overloads

            public static bool operator ==(WorkstationThemeID a, WorkstationThemeID b)
            {
                return a.m_val.Equals(b.m_val);
            }

            public static bool operator !=(WorkstationThemeID a, WorkstationThemeID b)
            {
                return !(a == b);
            }

            public override bool Equals(object obj)
            {
                if (obj is int)
                {
                    return m_val == (int)obj;
                }
                else if (obj is long)
                {
                    // A long such as 5L matches an id of 5, because m_val is widened to long
                    // before comparing.
                    return m_val == (long)obj;
                }

                return (obj is WorkstationThemeID) && (m_val == ((WorkstationThemeID)obj).m_val);
            }

            public bool Equals(int p)
            {
                if (System.Object.ReferenceEquals(p, null))
                {
                    return false;
                }
                return (m_val == p);
            }

            // used to suppress compiler warning #CS0659
            public override int GetHashCode()
            {
                return m_val.GetHashCode();
            }

            #endregion Operator Overloads

            #region Properties

            public bool Valid
            {
                // False only for zero, which is also the value of a default theme id.
                get { return (0).Equals(m_val) == false; }
            }
            public override string ToString()
            {
                return m_val.ToString();
            }

            // C#, C++ conversion operator from this datatype to another.
            public static implicit operator int(WorkstationThemeID p)
            {
                // Returns the raw number, so the result no longer carries which kind of id it came
                // from.
                return p.m_val;
            }

            public int Value
            {
                get { return m_val; }
            }

            #endregion Properties
        }
	}
}
