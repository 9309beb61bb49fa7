/*
 * Wraps raw database key numbers in distinct nested value types under DbKey, so one kind of key
 * cannot be passed where another is expected, while any key still reads out as its plain number.
 * Most structs here repeat one pattern: a private Int32 or long field, an internal constructor
 * from the raw number, value equality through ==, != and Equals, a Valid test that treats zero as
 * unset, and IXmlSerializable methods that write and read the number as bare element text. A key
 * leaves its wrapper through an implicit conversion or the Value property, but no conversion goes
 * the other way. Outside this assembly, these members offer only copying, the default value, XML
 * reading and, for PageID, FromValue as ways to obtain a key. The structs share no state, and each
 * instance is just its stored number.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
	using System;
	using PosCore.DbUtil;
	using System.Xml;
	using System.Xml.Serialization;

	/// <summary>
	/// Class to hold database keys
	/// The main reason for having this class and defining database keys in here 
	/// and handling those keys via these classes is to have 
	/// compile time checks that will no allow users to use foreign keys instead 
	/// of primary keys.
	/// </summary>
	public partial struct DbKey
	{
		/// <summary>
		/// Key wrapper whose whole state is one Int32. Two instances are interchangeable exactly
		/// when their numbers match. Because the type has no conversion from Int32, neither a raw
		/// number nor another key type can stand in for it.
		/// </summary>
		public struct PageAssignmentCondID : IXmlSerializable
		{
			/// <summary>
			/// Stored key number. Zero is what default(PageAssignmentCondID) and new
			/// PageAssignmentCondID() hold, and Valid reports that case as unset.
			/// </summary>
			private Int32 m_val;
			/// <summary>
			/// Internal, so only code in this assembly can wrap an arbitrary number. Any value,
			/// including zero or a negative, is stored without checks.
			/// </summary>
			internal PageAssignmentCondID( Int32 val )
			{
				m_val = val;
			}
			/// <summary>
			/// Copy constructor. The struct is a value type, so plain assignment already gives an
			/// independent copy, and this gives the same result.
			/// </summary>
			public PageAssignmentCondID( PageAssignmentCondID p )
			{
				m_val = p.m_val;
			}
			/// <summary>
			/// Returns a fresh struct with the same number by way of the copy constructor.
			/// </summary>
			public PageAssignmentCondID Copy()
			{
				return new PageAssignmentCondID( this );
			}
			#region IXmlSerializable Members

			/// <summary>
			/// Returns null, the usual IXmlSerializable answer when the type supplies no schema of
			/// its own.
			/// </summary>
			public System.Xml.Schema.XmlSchema GetSchema()
			{
				return null;
			}

			/// <summary>
			/// Reads the current element's text and parses it as Int32, and the reader moves past
			/// the element's end tag. Text that is not a whole number throws FormatException, and a
			/// number outside Int32 range throws OverflowException. Example: an element with the
			/// text 42 sets m_val to 42.
			/// </summary>
			public void ReadXml( System.Xml.XmlReader reader )
			{
				// Parsing into a local first means m_val is overwritten only after the conversion
				// succeeds. A failed read leaves the key's old number in place.
				Int32 val = Convert.ToInt32( reader.ReadElementContentAs( typeof( string ), null ) );
				m_val = val;
			}

			/// <summary>
			/// Writes only the number as text. The caller, such as XmlSerializer, writes the
			/// enclosing start and end tags, which is the shape ReadXml expects to read back.
			/// </summary>
			public void WriteXml( System.Xml.XmlWriter writer )
			{
				writer.WriteString( m_val.ToString() );
			}

			#endregion

			/// <summary>
			/// Compares the stored numbers only. Keys of other DbKey types cannot be passed here,
			/// because nothing converts them into this type.
			/// </summary>
			public static bool operator ==( PageAssignmentCondID a, PageAssignmentCondID b )
			{
				return a.m_val.Equals( b.m_val );
			}

			/// <summary>
			/// Defined as the negation of ==, so the two operators always agree.
			/// </summary>
			public static bool operator !=( PageAssignmentCondID a, PageAssignmentCondID b )
			{
				return !( a == b );
			}
			/// <summary>
			/// Besides another PageAssignmentCondID, a boxed Int32 or Int64 holding the same number
			/// also counts as equal. A different DbKey type with the same number does not, since it
			/// passes none of the three type tests. Example: a key holding 7 equals (object)7 and
			/// (object)7L, but not a PageID holding 7.
			/// </summary>
			public override bool Equals( object obj )
			{
				if ( obj is Int32 ) return m_val == (Int32) obj;
				// For Int64, m_val is widened to long before the comparison, so a boxed long
				// outside Int32 range simply compares unequal.
				if ( obj is Int64 ) return m_val == (Int64) obj;
				return obj is PageAssignmentCondID && m_val == ( (PageAssignmentCondID) obj ).m_val;
			}
			/// <summary>
			/// Compares directly with a raw Int32 and avoids the boxing that a call to
			/// Equals(object) would need.
			/// </summary>
			public bool Equals( Int32 p )
			{
				if ( p == null ) return false;
				return m_val == p;
			}
			/// <summary>
			/// Hashes the stored number, so keys that are equal under == share a hash code and
			/// behave consistently as Dictionary or HashSet keys.
			/// </summary>
			public override int GetHashCode()
			{
				return m_val.GetHashCode();
			}

			/// <summary>
			/// False only for zero, the value a default or never-set key holds. Negative numbers
			/// count as valid. Example: a key of 0 gives false, and a key of -3 gives true.
			/// </summary>
			public bool Valid
			{
				get { return !0.Equals( m_val ); }
			}

			/// <summary>
			/// Returns the bare number, the same text that WriteXml emits.
			/// </summary>
			public override string ToString()
			{
				return m_val.ToString();
			}
			/// <summary>
			/// One-way implicit conversion. A key can be used wherever an Int32 is expected without
			/// a cast, but an Int32 cannot become a key, which keeps key types from being mixed up.
			/// </summary>
			public static implicit operator Int32( PageAssignmentCondID p )
			{
				return p.m_val;
			}

			/// <summary>
			/// The same number the implicit conversion yields, for call sites that prefer an
			/// explicit property.
			/// </summary>
			public Int32 Value
			{
				get
				{
					return this.m_val;
				}
			}
		}

		/// <summary>
		/// Same Int32 key pattern as PageAssignmentCondID but a separate type, so the two cannot be
		/// swapped even though both wrap an Int32.
		/// </summary>
		public struct PageAssignmentID : IXmlSerializable
		{
			private Int32 m_val;
			/// <summary>
			/// Internal raw-number constructor. Code outside the assembly gets instances by
			/// copying, by default or by XML reading.
			/// </summary>
			internal PageAssignmentID( Int32 val )
			{
				m_val = val;
			}
			public PageAssignmentID( PageAssignmentID p )
			{
				m_val = p.m_val;
			}
			public PageAssignmentID Copy()
			{
				return new PageAssignmentID( this );
			}
			#region IXmlSerializable Members

			public System.Xml.Schema.XmlSchema GetSchema()
			{
				return null;
			}

			/// <summary>
			/// If the element text fails to parse, m_val stays untouched, because the assignment
			/// comes after Convert.ToInt32.
			/// </summary>
			public void ReadXml( System.Xml.XmlReader reader )
			{
				Int32 val = Convert.ToInt32( reader.ReadElementContentAs( typeof( string ), null ) );
				m_val = val;
			}

			/// <summary>
			/// The output holds digits and possibly a leading sign, which is what ReadXml parses
			/// back.
			/// </summary>
			public void WriteXml( System.Xml.XmlWriter writer )
			{
				writer.WriteString( m_val.ToString() );
			}

			#endregion

			public static bool operator ==( PageAssignmentID a, PageAssignmentID b )
			{
				return a.m_val.Equals( b.m_val );
			}

			public static bool operator !=( PageAssignmentID a, PageAssignmentID b )
			{
				return !( a == b );
			}
			/// <summary>
			/// Example: a key of 12 equals (object)12 and (object)12L. It does not equal
			/// (object)"12", which fails every type test, so the method returns false.
			/// </summary>
			public override bool Equals( object obj )
			{
				if ( obj is Int32 ) return m_val == (Int32) obj;
				if ( obj is Int64 ) return m_val == (Int64) obj;
				return obj is PageAssignmentID && m_val == ( (PageAssignmentID) obj ).m_val;
			}
			public bool Equals( Int32 p )
			{
				if ( p == null ) return false;
				return m_val == p;
			}
			public override int GetHashCode()
			{
				return m_val.GetHashCode();
			}

			/// <summary>
			/// Zero marks an unset key. Any other number, positive or negative, is reported as
			/// valid.
			/// </summary>
			public bool Valid
			{
				get { return !0.Equals( m_val ); }
			}

			public override string ToString()
			{
				return m_val.ToString();
			}
			/// <summary>
			/// Lets the key flow into Int32 parameters and arithmetic. The result is just the
			/// number and carries no key type.
			/// </summary>
			public static implicit operator Int32( PageAssignmentID p )
			{
				return p.m_val;
			}

			public Int32 Value
			{
				get
				{
					return this.m_val;
				}
			}
		}

		/// <summary>
		/// Another Int32 key type. It holds the same data as its neighbours but is a distinct type
		/// at compile time.
		/// </summary>
		public struct PageContentAreaID : IXmlSerializable
		{
			private Int32 m_val;
			internal PageContentAreaID( Int32 val )
			{
				m_val = val;
			}
			public PageContentAreaID( PageContentAreaID p )
			{
				m_val = p.m_val;
			}
			public PageContentAreaID Copy()
			{
				return new PageContentAreaID( this );
			}
			#region IXmlSerializable Members

			public System.Xml.Schema.XmlSchema GetSchema()
			{
				return null;
			}

			/// <summary>
			/// ReadElementContentAs has already consumed the element before Convert.ToInt32 runs.
			/// If parsing fails, the reader is past the element and the key keeps its old value.
			/// </summary>
			public void ReadXml( System.Xml.XmlReader reader )
			{
				Int32 val = Convert.ToInt32( reader.ReadElementContentAs( typeof( string ), null ) );
				m_val = val;
			}

			public void WriteXml( System.Xml.XmlWriter writer )
			{
				writer.WriteString( m_val.ToString() );
			}

			#endregion

			/// <summary>
			/// Int32.Equals on two Int32 values gives the same answer as comparing them with ==.
			/// </summary>
			public static bool operator ==( PageContentAreaID a, PageContentAreaID b )
			{
				return a.m_val.Equals( b.m_val );
			}

			public static bool operator !=( PageContentAreaID a, PageContentAreaID b )
			{
				return !( a == b );
			}
			public override bool Equals( object obj )
			{
				if ( obj is Int32 ) return m_val == (Int32) obj;
				if ( obj is Int64 ) return m_val == (Int64) obj;
				return obj is PageContentAreaID && m_val == ( (PageContentAreaID) obj ).m_val;
			}
			public bool Equals( Int32 p )
			{
				if ( p == null ) return false;
				return m_val == p;
			}
			/// <summary>
			/// Equal keys give equal hashes, because both equality and the hash rely on the stored
			/// number alone.
			/// </summary>
			public override int GetHashCode()
			{
				return m_val.GetHashCode();
			}

			/// <summary>
			/// Treats only zero as unset, so new PageContentAreaID() is invalid until a real number
			/// is stored.
			/// </summary>
			public bool Valid
			{
				get { return !0.Equals( m_val ); }
			}

			public override string ToString()
			{
				return m_val.ToString();
			}
			public static implicit operator Int32( PageContentAreaID p )
			{
				return p.m_val;
			}

			public Int32 Value
			{
				get
				{
					return this.m_val;
				}
			}
		}

		/// <summary>
		/// Int32 key type that also has a public FromValue factory, so code outside the assembly
		/// can wrap a raw number as a PageID.
		/// </summary>
		public struct PageID : IXmlSerializable
		{
			private Int32 m_val;
			/// <summary>
			/// Internal constructor. FromValue gives outside callers the same result.
			/// </summary>
			internal PageID( Int32 val )
			{
				m_val = val;
			}
			public PageID( PageID p )
			{
				m_val = p.m_val;
			}
			public PageID Copy()
			{
				return new PageID( this );
			}
			#region IXmlSerializable Members

			public System.Xml.Schema.XmlSchema GetSchema()
			{
				return null;
			}

			public void ReadXml( System.Xml.XmlReader reader )
			{
				Int32 val = Convert.ToInt32( reader.ReadElementContentAs( typeof( string ), null ) );
				m_val = val;
			}

			public void WriteXml( System.Xml.XmlWriter writer )
			{
				writer.WriteString( m_val.ToString() );
			}

			#endregion

			public static bool operator ==( PageID a, PageID b )
			{
				return a.m_val.Equals( b.m_val );
			}

			public static bool operator !=( PageID a, PageID b )
			{
				return !( a == b );
			}
			/// <summary>
			/// Example: a PageID holding 3 compared with a boxed Int64 3 widens m_val to 3L, so the
			/// two are equal.
			/// </summary>
			public override bool Equals( object obj )
			{
				if ( obj is Int32 ) return m_val == (Int32) obj;
				if ( obj is Int64 ) return m_val == (Int64) obj;
				return obj is PageID && m_val == ( (PageID) obj ).m_val;
			}
			public bool Equals( Int32 p )
			{
				if ( p == null ) return false;
				return m_val == p;
			}
			public override int GetHashCode()
			{
				return m_val.GetHashCode();
			}

			/// <summary>
			/// A PageID built with FromValue(0) reports false here, just like the default value.
			/// </summary>
			public bool Valid
			{
				get { return !0.Equals( m_val ); }
			}

			public override string ToString()
			{
				return m_val.ToString();
			}
			public static implicit operator Int32( PageID p )
			{
				return p.m_val;
			}

			public Int32 Value
			{
				get
				{
					return this.m_val;
				}
			}

			/// <summary>
			/// Public counterpart of the internal constructor. It wraps any Int32 without checks,
			/// so FromValue(0) yields a key whose Valid is false.
			/// </summary>
			public static PageID FromValue( Int32 val )
			{
				return new PageID( val );
			}
		}

		/// <summary>
		/// Int32 key type with the shared pattern and no public factory.
		/// </summary>
		public struct PageTemplateID : IXmlSerializable
		{
			private Int32 m_val;
			internal PageTemplateID( Int32 val )
			{
				m_val = val;
			}
			public PageTemplateID( PageTemplateID p )
			{
				m_val = p.m_val;
			}
			public PageTemplateID Copy()
			{
				return new PageTemplateID( this );
			}
			#region IXmlSerializable Members

			public System.Xml.Schema.XmlSchema GetSchema()
			{
				return null;
			}

			/// <summary>
			/// Expects the element text to be an Int32. Other text throws, and the exception comes
			/// after the reader has already moved past the element.
			/// </summary>
			public void ReadXml( System.Xml.XmlReader reader )
			{
				Int32 val = Convert.ToInt32( reader.ReadElementContentAs( typeof( string ), null ) );
				m_val = val;
			}

			public void WriteXml( System.Xml.XmlWriter writer )
			{
				writer.WriteString( m_val.ToString() );
			}

			#endregion

			public static bool operator ==( PageTemplateID a, PageTemplateID b )
			{
				return a.m_val.Equals( b.m_val );
			}

			public static bool operator !=( PageTemplateID a, PageTemplateID b )
			{
				return !( a == b );
			}
			/// <summary>
			/// Only the three type tests decide a match. A boxed PageID holding the same number
			/// returns false.
			/// </summary>
			public override bool Equals( object obj )
			{
				if ( obj is Int32 ) return m_val == (Int32) obj;
				if ( obj is Int64 ) return m_val == (Int64) obj;
				return obj is PageTemplateID && m_val == ( (PageTemplateID) obj ).m_val;
			}
			public bool Equals( Int32 p )
			{
				if ( p == null ) return false;
				return m_val == p;
			}
			public override int GetHashCode()
			{
				return m_val.GetHashCode();
			}

			/// <summary>
			/// Zero is the only number reported as invalid.
			/// </summary>
			public bool Valid
			{
				get { return !0.Equals( m_val ); }
			}

			public override string ToString()
			{
				return m_val.ToString();
			}
			public static implicit operator Int32( PageTemplateID p )
			{
				return p.m_val;
			}

			public Int32 Value
			{
				get
				{
					return this.m_val;
				}
			}
		}

		/// <summary>
		/// Same pattern as the Int32 keys, but the number is stored as long, so the whole Int64
		/// range survives XML and conversions.
		/// </summary>
		public struct PayRateID : IXmlSerializable
		{
			/// <summary>
			/// 64-bit stored key. Zero still means unset.
			/// </summary>
			private long m_val;
			internal PayRateID( long val )
			{
				m_val = val;
			}
			public PayRateID( PayRateID p )
			{
				m_val = p.m_val;
			}
			public PayRateID Copy()
			{
				return new PayRateID( this );
			}
			#region IXmlSerializable Members

			public System.Xml.Schema.XmlSchema GetSchema()
			{
				return null;
			}

			/// <summary>
			/// Parses with Convert.ToInt64, so values beyond Int32 range read correctly. Text
			/// beyond Int64 range throws OverflowException.
			/// </summary>
			public void ReadXml( System.Xml.XmlReader reader )
			{
				long val = Convert.ToInt64( reader.ReadElementContentAs( typeof( string ), null ) );
				m_val = val;
			}

			public void WriteXml( System.Xml.XmlWriter writer )
			{
				writer.WriteString( m_val.ToString() );
			}

			#endregion

			public static bool operator ==( PayRateID a, PayRateID b )
			{
				return a.m_val.Equals( b.m_val );
			}

			public static bool operator !=( PayRateID a, PayRateID b )
			{
				return !( a == b );
			}
			/// <summary>
			/// A boxed Int32 is widened to long for the comparison. Example: a key of 9 equals both
			/// (object)9 and (object)9L.
			/// </summary>
			public override bool Equals( object obj )
			{
				if ( obj is Int32 ) return m_val == (Int32) obj;
				if ( obj is Int64 ) return m_val == (Int64) obj;
				return obj is PayRateID && m_val == ( (PayRateID) obj ).m_val;
			}
			/// <summary>
			/// Takes a long, and an Int32 argument converts to it implicitly, so Equals(9) also
			/// binds here instead of to Equals(object).
			/// </summary>
			public bool Equals( long p )
			{
				if ( p == null ) return false;
				return m_val == p;
			}
			public override int GetHashCode()
			{
				return m_val.GetHashCode();
			}

			/// <summary>
			/// Compares against 0L, so the test runs in long. Only zero is reported invalid.
			/// </summary>
			public bool Valid
			{
				get { return !0L.Equals( m_val ); }
			}

			public override string ToString()
			{
				return m_val.ToString();
			}
			/// <summary>
			/// Converts only to long. Storing the result in an Int32 needs an explicit cast.
			/// </summary>
			public static implicit operator long( PayRateID p )
			{
				return p.m_val;
			}

			public long Value
			{
				get
				{
					return this.m_val;
				}
			}
		}

		/// <summary>
		/// Int32 key type. Its XML parsing and conversion use Int32, unlike the long-based
		/// PeriodInstID.
		/// </summary>
		public struct PeriodID : IXmlSerializable
		{
			private Int32 m_val;
			internal PeriodID( Int32 val )
			{
				m_val = val;
			}
			public PeriodID( PeriodID p )
			{
				m_val = p.m_val;
			}
			public PeriodID Copy()
			{
				return new PeriodID( this );
			}
			#region IXmlSerializable Members

			public System.Xml.Schema.XmlSchema GetSchema()
			{
				return null;
			}

			/// <summary>
			/// Accepts numbers in Int32 range only. A larger value throws OverflowException even
			/// though it would fit in long.
			/// </summary>
			public void ReadXml( System.Xml.XmlReader reader )
			{
				Int32 val = Convert.ToInt32( reader.ReadElementContentAs( typeof( string ), null ) );
				m_val = val;
			}

			public void WriteXml( System.Xml.XmlWriter writer )
			{
				writer.WriteString( m_val.ToString() );
			}

			#endregion

			public static bool operator ==( PeriodID a, PeriodID b )
			{
				return a.m_val.Equals( b.m_val );
			}

			public static bool operator !=( PeriodID a, PeriodID b )
			{
				return !( a == b );
			}
			/// <summary>
			/// A boxed Int64 compares after m_val is widened. Example: (object)5L matches a key of
			/// 5.
			/// </summary>
			public override bool Equals( object obj )
			{
				if ( obj is Int32 ) return m_val == (Int32) obj;
				if ( obj is Int64 ) return m_val == (Int64) obj;
				return obj is PeriodID && m_val == ( (PeriodID) obj ).m_val;
			}
			public bool Equals( Int32 p )
			{
				if ( p == null ) return false;
				return m_val == p;
			}
			public override int GetHashCode()
			{
				return m_val.GetHashCode();
			}

			/// <summary>
			/// False only when the stored number is zero.
			/// </summary>
			public bool Valid
			{
				get { return !0.Equals( m_val ); }
			}

			public override string ToString()
			{
				return m_val.ToString();
			}
			public static implicit operator Int32( PeriodID p )
			{
				return p.m_val;
			}

			public Int32 Value
			{
				get
				{
					return this.m_val;
				}
			}
		}

		/// <summary>
		/// long-based key type with the shared pattern.
		/// </summary>
		public struct PeriodInstID : IXmlSerializable
		{
			private long m_val;
			internal PeriodInstID( long val )
			{
				m_val = val;
			}
			public PeriodInstID( PeriodInstID p )
			{
				m_val = p.m_val;
			}
			public PeriodInstID Copy()
			{
				return new PeriodInstID( this );
			}
			#region IXmlSerializable Members

			public System.Xml.Schema.XmlSchema GetSchema()
			{
				return null;
			}

			/// <summary>
			/// Reads and parses the element text with Convert.ToInt64. A failed parse leaves m_val
			/// unchanged.
			/// </summary>
			public void ReadXml( System.Xml.XmlReader reader )
			{
				long val = Convert.ToInt64( reader.ReadElementContentAs( typeof( string ), null ) );
				m_val = val;
			}

			public void WriteXml( System.Xml.XmlWriter writer )
			{
				writer.WriteString( m_val.ToString() );
			}

			#endregion

			public static bool operator ==( PeriodInstID a, PeriodInstID b )
			{
				return a.m_val.Equals( b.m_val );
			}

			public static bool operator !=( PeriodInstID a, PeriodInstID b )
			{
				return !( a == b );
			}
			/// <summary>
			/// Both the boxed Int32 and the boxed Int64 branch compare in long, because m_val is a
			/// long.
			/// </summary>
			public override bool Equals( object obj )
			{
				if ( obj is Int32 ) return m_val == (Int32) obj;
				if ( obj is Int64 ) return m_val == (Int64) obj;
				return obj is PeriodInstID && m_val == ( (PeriodInstID) obj ).m_val;
			}
			public bool Equals( long p )
			{
				if ( p == null ) return false;
				return m_val == p;
			}
			public override int GetHashCode()
			{
				return m_val.GetHashCode();
			}

			/// <summary>
			/// Zero, written as 0L to match the field type, is the only invalid number.
			/// </summary>
			public bool Valid
			{
				get { return !0L.Equals( m_val ); }
			}

			public override string ToString()
			{
				return m_val.ToString();
			}
			public static implicit operator long( PeriodInstID p )
			{
				return p.m_val;
			}

			public long Value
			{
				get
				{
					return this.m_val;
				}
			}
		}

		/// <summary>
		/// long-based key type following the shared pattern.
		/// </summary>
		public struct PmsTtlDtlID : IXmlSerializable
		{
			private long m_val;
			internal PmsTtlDtlID( long val )
			{
				m_val = val;
			}
			public PmsTtlDtlID( PmsTtlDtlID p )
			{
				m_val = p.m_val;
			}
			public PmsTtlDtlID Copy()
			{
				return new PmsTtlDtlID( this );
			}
			#region IXmlSerializable Members

			public System.Xml.Schema.XmlSchema GetSchema()
			{
				return null;
			}

			/// <summary>
			/// A parse failure throws before the assignment, so the stored number is kept.
			/// </summary>
			public void ReadXml( System.Xml.XmlReader reader )
			{
				long val = Convert.ToInt64( reader.ReadElementContentAs( typeof( string ), null ) );
				m_val = val;
			}

			public void WriteXml( System.Xml.XmlWriter writer )
			{
				writer.WriteString( m_val.ToString() );
			}

			#endregion

			public static bool operator ==( PmsTtlDtlID a, PmsTtlDtlID b )
			{
				return a.m_val.Equals( b.m_val );
			}

			public static bool operator !=( PmsTtlDtlID a, PmsTtlDtlID b )
			{
				return !( a == b );
			}
			/// <summary>
			/// Example: a key of 100 equals (object)100, (object)100L and another key of this type
			/// holding 100.
			/// </summary>
			public override bool Equals( object obj )
			{
				if ( obj is Int32 ) return m_val == (Int32) obj;
				if ( obj is Int64 ) return m_val == (Int64) obj;
				return obj is PmsTtlDtlID && m_val == ( (PmsTtlDtlID) obj ).m_val;
			}
			public bool Equals( long p )
			{
				if ( p == null ) return false;
				return m_val == p;
			}
			public override int GetHashCode()
			{
				return m_val.GetHashCode();
			}

			/// <summary>
			/// Reports false for the default value, because the default field is 0L.
			/// </summary>
			public bool Valid
			{
				get { return !0L.Equals( m_val ); }
			}

			public override string ToString()
			{
				return m_val.ToString();
			}
			/// <summary>
			/// The key reads out as its raw long with no cast.
			/// </summary>
			public static implicit operator long( PmsTtlDtlID p )
			{
				return p.m_val;
			}

			public long Value
			{
				get
				{
					return this.m_val;
				}
			}
		}

		/// <summary>
		/// Int32 key type following the shared pattern.
		/// </summary>
		public struct PosPcID : IXmlSerializable
		{
			private Int32 m_val;
			internal PosPcID( Int32 val )
			{
				m_val = val;
			}
			public PosPcID( PosPcID p )
			{
				m_val = p.m_val;
			}
			public PosPcID Copy()
			{
				return new PosPcID( this );
			}
			#region IXmlSerializable Members

			public System.Xml.Schema.XmlSchema GetSchema()
			{
				return null;
			}

			/// <summary>
			/// Parses as Int32, so text outside that range throws OverflowException.
			/// </summary>
			public void ReadXml( System.Xml.XmlReader reader )
			{
				Int32 val = Convert.ToInt32( reader.ReadElementContentAs( typeof( string ), null ) );
				m_val = val;
			}

			public void WriteXml( System.Xml.XmlWriter writer )
			{
				writer.WriteString( m_val.ToString() );
			}

			#endregion

			public static bool operator ==( PosPcID a, PosPcID b )
			{
				return a.m_val.Equals( b.m_val );
			}

			public static bool operator !=( PosPcID a, PosPcID b )
			{
				return !( a == b );
			}
			/// <summary>
			/// Another DbKey type holding the same number compares unequal, because the final type
			/// test rejects it.
			/// </summary>
			public override bool Equals( object obj )
			{
				if ( obj is Int32 ) return m_val == (Int32) obj;
				if ( obj is Int64 ) return m_val == (Int64) obj;
				return obj is PosPcID && m_val == ( (PosPcID) obj ).m_val;
			}
			public bool Equals( Int32 p )
			{
				if ( p == null ) return false;
				return m_val == p;
			}
			public override int GetHashCode()
			{
				return m_val.GetHashCode();
			}

			/// <summary>
			/// Zero means unset, and every other number is valid.
			/// </summary>
			public bool Valid
			{
				get { return !0.Equals( m_val ); }
			}

			public override string ToString()
			{
				return m_val.ToString();
			}
			public static implicit operator Int32( PosPcID p )
			{
				return p.m_val;
			}

			public Int32 Value
			{
				get
				{
					return this.m_val;
				}
			}
		}

		/// <summary>
		/// Int32 key type following the shared pattern.
		/// </summary>
		public struct PostParamID : IXmlSerializable
		{
			private Int32 m_val;
			internal PostParamID( Int32 val )
			{
				m_val = val;
			}
			public PostParamID( PostParamID p )
			{
				m_val = p.m_val;
			}
			public PostParamID Copy()
			{
				return new PostParamID( this );
			}
			#region IXmlSerializable Members

			public System.Xml.Schema.XmlSchema GetSchema()
			{
				return null;
			}

			/// <summary>
			/// The element's content is taken as a string and then converted. An element with
			/// non-numeric text throws FormatException.
			/// </summary>
			public void ReadXml( System.Xml.XmlReader reader )
			{
				Int32 val = Convert.ToInt32( reader.ReadElementContentAs( typeof( string ), null ) );
				m_val = val;
			}

			public void WriteXml( System.Xml.XmlWriter writer )
			{
				writer.WriteString( m_val.ToString() );
			}

			#endregion

			public static bool operator ==( PostParamID a, PostParamID b )
			{
				return a.m_val.Equals( b.m_val );
			}

			public static bool operator !=( PostParamID a, PostParamID b )
			{
				return !( a == b );
			}
			/// <summary>
			/// Boxed numbers match by value. Boxed keys match only if they are of this exact type.
			/// </summary>
			public override bool Equals( object obj )
			{
				if ( obj is Int32 ) return m_val == (Int32) obj;
				if ( obj is Int64 ) return m_val == (Int64) obj;
				return obj is PostParamID && m_val == ( (PostParamID) obj ).m_val;
			}
			public bool Equals( Int32 p )
			{
				if ( p == null ) return false;
				return m_val == p;
			}
			public override int GetHashCode()
			{
				return m_val.GetHashCode();
			}

			/// <summary>
			/// Only the default or an explicit zero makes this false.
			/// </summary>
			public bool Valid
			{
				get { return !0.Equals( m_val ); }
			}

			public override string ToString()
			{
				return m_val.ToString();
			}
			public static implicit operator Int32( PostParamID p )
			{
				return p.m_val;
			}

			public Int32 Value
			{
				get
				{
					return this.m_val;
				}
			}
		}

		public partial struct OrdTypParamID : IXmlSerializable
		{
			/// <summary>
			/// Gives OrdTypParamID the same one-way conversion to Int32 as the other Int32 keys.
			/// </summary>
			public static implicit operator Int32( OrdTypParamID p )
			{
				return p.m_val;
			}

			/// <summary>
			/// Read-only access to the stored number, matching the implicit conversion.
			/// </summary>
			public Int32 Value
			{
				get
				{
					return this.m_val;
				}
			}
		}

		/// <summary>
		/// long-based key type following the shared pattern.
		/// </summary>
		public struct PreferenceAssignID : IXmlSerializable
		{
			private long m_val;
			internal PreferenceAssignID( long val )
			{
				m_val = val;
			}
			public PreferenceAssignID( PreferenceAssignID p )
			{
				m_val = p.m_val;
			}
			public PreferenceAssignID Copy()
			{
				return new PreferenceAssignID( this );
			}
			#region IXmlSerializable Members

			public System.Xml.Schema.XmlSchema GetSchema()
			{
				return null;
			}

			/// <summary>
			/// Uses Convert.ToInt64, so any number in Int64 range round-trips with WriteXml.
			/// </summary>
			public void ReadXml( System.Xml.XmlReader reader )
			{
				long val = Convert.ToInt64( reader.ReadElementContentAs( typeof( string ), null ) );
				m_val = val;
			}

			public void WriteXml( System.Xml.XmlWriter writer )
			{
				writer.WriteString( m_val.ToString() );
			}

			#endregion

			public static bool operator ==( PreferenceAssignID a, PreferenceAssignID b )
			{
				return a.m_val.Equals( b.m_val );
			}

			public static bool operator !=( PreferenceAssignID a, PreferenceAssignID b )
			{
				return !( a == b );
			}
			/// <summary>
			/// A boxed Int32 is widened to long. A boxed key of a different type returns false.
			/// </summary>
			public override bool Equals( object obj )
			{
				if ( obj is Int32 ) return m_val == (Int32) obj;
				if ( obj is Int64 ) return m_val == (Int64) obj;
				return obj is PreferenceAssignID && m_val == ( (PreferenceAssignID) obj ).m_val;
			}
			public bool Equals( long p )
			{
				if ( p == null ) return false;
				return m_val == p;
			}
			public override int GetHashCode()
			{
				return m_val.GetHashCode();
			}

			/// <summary>
			/// A key is invalid only when its stored long is zero.
			/// </summary>
			public bool Valid
			{
				get { return !0L.Equals( m_val ); }
			}

			public override string ToString()
			{
				return m_val.ToString();
			}
			public static implicit operator long( PreferenceAssignID p )
			{
				return p.m_val;
			}

			public long Value
			{
				get
				{
					return this.m_val;
				}
			}
		}

		/// <summary>
		/// long-based key type following the shared pattern.
		/// </summary>
		public struct PreferenceAttrDefID : IXmlSerializable
		{
			private long m_val;
			internal PreferenceAttrDefID( long val )
			{
				m_val = val;
			}
			public PreferenceAttrDefID( PreferenceAttrDefID p )
			{
				m_val = p.m_val;
			}
			public PreferenceAttrDefID Copy()
			{
				return new PreferenceAttrDefID( this );
			}
			#region IXmlSerializable Members

			public System.Xml.Schema.XmlSchema GetSchema()
			{
				return null;
			}

			/// <summary>
			/// Throws on text that does not parse as Int64 and keeps the previous value in that
			/// case.
			/// </summary>
			public void ReadXml( System.Xml.XmlReader reader )
			{
				long val = Convert.ToInt64( reader.ReadElementContentAs( typeof( string ), null ) );
				m_val = val;
			}

			public void WriteXml( System.Xml.XmlWriter writer )
			{
				writer.WriteString( m_val.ToString() );
			}

			#endregion

			public static bool operator ==( PreferenceAttrDefID a, PreferenceAttrDefID b )
			{
				return a.m_val.Equals( b.m_val );
			}

			public static bool operator !=( PreferenceAttrDefID a, PreferenceAttrDefID b )
			{
				return !( a == b );
			}
			/// <summary>
			/// Example: a key holding 2 equals (object)2 but not a PreferenceCatDefID holding 2.
			/// </summary>
			public override bool Equals( object obj )
			{
				if ( obj is Int32 ) return m_val == (Int32) obj;
				if ( obj is Int64 ) return m_val == (Int64) obj;
				return obj is PreferenceAttrDefID && m_val == ( (PreferenceAttrDefID) obj ).m_val;
			}
			public bool Equals( long p )
			{
				if ( p == null ) return false;
				return m_val == p;
			}
			public override int GetHashCode()
			{
				return m_val.GetHashCode();
			}

			/// <summary>
			/// Zero marks the unset state.
			/// </summary>
			public bool Valid
			{
				get { return !0L.Equals( m_val ); }
			}

			public override string ToString()
			{
				return m_val.ToString();
			}
			public static implicit operator long( PreferenceAttrDefID p )
			{
				return p.m_val;
			}

			public long Value
			{
				get
				{
					return this.m_val;
				}
			}
		}

		/// <summary>
		/// long-based key type following the shared pattern.
		/// </summary>
		public struct PreferenceCatDefID : IXmlSerializable
		{
			private long m_val;
			internal PreferenceCatDefID( long val )
			{
				m_val = val;
			}
			public PreferenceCatDefID( PreferenceCatDefID p )
			{
				m_val = p.m_val;
			}
			public PreferenceCatDefID Copy()
			{
				return new PreferenceCatDefID( this );
			}
			#region IXmlSerializable Members

			public System.Xml.Schema.XmlSchema GetSchema()
			{
				return null;
			}

			/// <summary>
			/// Parses the element text as Int64 after the reader has consumed the element.
			/// </summary>
			public void ReadXml( System.Xml.XmlReader reader )
			{
				long val = Convert.ToInt64( reader.ReadElementContentAs( typeof( string ), null ) );
				m_val = val;
			}

			public void WriteXml( System.Xml.XmlWriter writer )
			{
				writer.WriteString( m_val.ToString() );
			}

			#endregion

			public static bool operator ==( PreferenceCatDefID a, PreferenceCatDefID b )
			{
				return a.m_val.Equals( b.m_val );
			}

			public static bool operator !=( PreferenceCatDefID a, PreferenceCatDefID b )
			{
				return !( a == b );
			}
			/// <summary>
			/// Matches boxed Int32, boxed Int64 or the same key type, each compared by number.
			/// </summary>
			public override bool Equals( object obj )
			{
				if ( obj is Int32 ) return m_val == (Int32) obj;
				if ( obj is Int64 ) return m_val == (Int64) obj;
				return obj is PreferenceCatDefID && m_val == ( (PreferenceCatDefID) obj ).m_val;
			}
			public bool Equals( long p )
			{
				if ( p == null ) return false;
				return m_val == p;
			}
			public override int GetHashCode()
			{
				return m_val.GetHashCode();
			}

			/// <summary>
			/// Zero is the only invalid number.
			/// </summary>
			public bool Valid
			{
				get { return !0L.Equals( m_val ); }
			}

			public override string ToString()
			{
				return m_val.ToString();
			}
			public static implicit operator long( PreferenceCatDefID p )
			{
				return p.m_val;
			}

			public long Value
			{
				get
				{
					return this.m_val;
				}
			}
		}

		/// <summary>
		/// Int32 key type following the shared pattern.
		/// </summary>
		public struct PriceGroupID : IXmlSerializable
		{
			private Int32 m_val;
			internal PriceGroupID( Int32 val )
			{
				m_val = val;
			}
			public PriceGroupID( PriceGroupID p )
			{
				m_val = p.m_val;
			}
			public PriceGroupID Copy()
			{
				return new PriceGroupID( this );
			}
			#region IXmlSerializable Members

			public System.Xml.Schema.XmlSchema GetSchema()
			{
				return null;
			}

			/// <summary>
			/// Text outside Int32 range throws OverflowException instead of being truncated.
			/// </summary>
			public void ReadXml( System.Xml.XmlReader reader )
			{
				Int32 val = Convert.ToInt32( reader.ReadElementContentAs( typeof( string ), null ) );
				m_val = val;
			}

			public void WriteXml( System.Xml.XmlWriter writer )
			{
				writer.WriteString( m_val.ToString() );
			}

			#endregion

			public static bool operator ==( PriceGroupID a, PriceGroupID b )
			{
				return a.m_val.Equals( b.m_val );
			}

			public static bool operator !=( PriceGroupID a, PriceGroupID b )
			{
				return !( a == b );
			}
			/// <summary>
			/// A boxed Int64 compares after widening m_val, so a long holding the same number is
			/// equal.
			/// </summary>
			public override bool Equals( object obj )
			{
				if ( obj is Int32 ) return m_val == (Int32) obj;
				if ( obj is Int64 ) return m_val == (Int64) obj;
				return obj is PriceGroupID && m_val == ( (PriceGroupID) obj ).m_val;
			}
			public bool Equals( Int32 p )
			{
				if ( p == null ) return false;
				return m_val == p;
			}
			public override int GetHashCode()
			{
				return m_val.GetHashCode();
			}

			/// <summary>
			/// The default key reports false here.
			/// </summary>
			public bool Valid
			{
				get { return !0.Equals( m_val ); }
			}

			public override string ToString()
			{
				return m_val.ToString();
			}
			public static implicit operator Int32( PriceGroupID p )
			{
				return p.m_val;
			}

			public Int32 Value
			{
				get
				{
					return this.m_val;
				}
			}
		}

		/// <summary>
		/// long-based key type following the shared pattern.
		/// </summary>
		public struct PrintClassID : IXmlSerializable
		{
			private long m_val;
			internal PrintClassID( long val )
			{
				m_val = val;
			}
			public PrintClassID( PrintClassID p )
			{
				m_val = p.m_val;
			}
			public PrintClassID Copy()
			{
				return new PrintClassID( this );
			}
			#region IXmlSerializable Members

			public System.Xml.Schema.XmlSchema GetSchema()
			{
				return null;
			}

			/// <summary>
			/// Parses as Int64 and assigns only after the parse succeeds.
			/// </summary>
			public void ReadXml( System.Xml.XmlReader reader )
			{
				long val = Convert.ToInt64( reader.ReadElementContentAs( typeof( string ), null ) );
				m_val = val;
			}

			public void WriteXml( System.Xml.XmlWriter writer )
			{
				writer.WriteString( m_val.ToString() );
			}

			#endregion

			public static bool operator ==( PrintClassID a, PrintClassID b )
			{
				return a.m_val.Equals( b.m_val );
			}

			public static bool operator !=( PrintClassID a, PrintClassID b )
			{
				return !( a == b );
			}
			/// <summary>
			/// Equality depends on the number alone for boxed Int32 and Int64, and on exact type
			/// for keys.
			/// </summary>
			public override bool Equals( object obj )
			{
				if ( obj is Int32 ) return m_val == (Int32) obj;
				if ( obj is Int64 ) return m_val == (Int64) obj;
				return obj is PrintClassID && m_val == ( (PrintClassID) obj ).m_val;
			}
			public bool Equals( long p )
			{
				if ( p == null ) return false;
				return m_val == p;
			}
			public override int GetHashCode()
			{
				return m_val.GetHashCode();
			}

			/// <summary>
			/// False only when the stored number is zero.
			/// </summary>
			public bool Valid
			{
				get { return !0L.Equals( m_val ); }
			}

			public override string ToString()
			{
				return m_val.ToString();
			}
			public static implicit operator long( PrintClassID p )
			{
				return p.m_val;
			}

			public long Value
			{
				get
				{
					return this.m_val;
				}
			}
		}

		/// <summary>
		/// long-based key type following the shared pattern.
		/// </summary>
		public struct PrinterGroupDetailID : IXmlSerializable
		{
			private long m_val;
			internal PrinterGroupDetailID( long val )
			{
				m_val = val;
			}
			public PrinterGroupDetailID( PrinterGroupDetailID p )
			{
				m_val = p.m_val;
			}
			public PrinterGroupDetailID Copy()
			{
				return new PrinterGroupDetailID( this );
			}
			#region IXmlSerializable Members

			public System.Xml.Schema.XmlSchema GetSchema()
			{
				return null;
			}

			/// <summary>
			/// Reads the element text and converts it with Convert.ToInt64. Malformed text throws
			/// before m_val changes.
			/// </summary>
			public void ReadXml( System.Xml.XmlReader reader )
			{
				long val = Convert.ToInt64( reader.ReadElementContentAs( typeof( string ), null ) );
				m_val = val;
			}

			public void WriteXml( System.Xml.XmlWriter writer )
			{
				writer.WriteString( m_val.ToString() );
			}

			#endregion

			public static bool operator ==( PrinterGroupDetailID a, PrinterGroupDetailID b )
			{
				return a.m_val.Equals( b.m_val );
			}

			public static bool operator !=( PrinterGroupDetailID a, PrinterGroupDetailID b )
			{
				return !( a == b );
			}
			/// <summary>
			/// Example: a key of 4 equals (object)4L but not a PrinterGroupID holding 4.
			/// </summary>
			public override bool Equals( object obj )
			{
				if ( obj is Int32 ) return m_val == (Int32) obj;
				if ( obj is Int64 ) return m_val == (Int64) obj;
				return obj is PrinterGroupDetailID && m_val == ( (PrinterGroupDetailID) obj ).m_val;
			}
			public bool Equals( long p )
			{
				if ( p == null ) return false;
				return m_val == p;
			}
			public override int GetHashCode()
			{
				return m_val.GetHashCode();
			}

			/// <summary>
			/// Zero means unset. Negative numbers are still treated as valid.
			/// </summary>
			public bool Valid
			{
				get { return !0L.Equals( m_val ); }
			}

			public override string ToString()
			{
				return m_val.ToString();
			}
			public static implicit operator long( PrinterGroupDetailID p )
			{
				return p.m_val;
			}

			public long Value
			{
				get
				{
					return this.m_val;
				}
			}
		}

		public partial struct PrinterGroupID : IXmlSerializable
		{
			/// <summary>
			/// Stored 64-bit key number.
			/// </summary>
			private long m_val;
			/// <summary>
			/// Internal, so only code in this assembly can wrap a raw long as a PrinterGroupID.
			/// </summary>
			internal PrinterGroupID( long val )
			{
				m_val = val;
			}
			/// <summary>
			/// Copy constructor. It gives the same result as plain assignment of the struct.
			/// </summary>
			public PrinterGroupID( PrinterGroupID p )
			{
				m_val = p.m_val;
			}
		}
	}
}
