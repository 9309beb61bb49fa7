/*
 * Defines, as types nested in DbKey, a set of small value types that each wrap one identifier
 * number, an int or a long, so that keys of different kinds are separate types and one kind cannot
 * be passed where another is expected. Each wrapper keeps its number in m_val. Most of them add
 * the same services around it: XML serialization that writes the bare number as element text and
 * parses it back, value equality against their own type or a boxed Int32 or Int64, a hash code
 * taken from the number, a Valid test that treats zero as unset, and implicit conversion back to
 * the raw number. Constructors taking a raw number are internal, and RevCtrID also offers a public
 * FromValue factory.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;


///////////////////////////// START - Key Datatype Definitions //////////////////////////

namespace Elmetor.PosCore.DataStore.DbRecords 
{

public partial struct DbKey
	{
	///////////////////////////////// start PrinterGroupID: Long ////////////////////////
	public partial struct PrinterGroupID : IXmlSerializable
	{
		///////////////////////////// start public //////////////////
		public PrinterGroupID Copy()
		{
			// Struct assignment already copies, so this returns an independent value holding the
			// same m_val; a later ReadXml on one copy leaves the other unchanged.
			return (new PrinterGroupID(this)); 
		}

		//// START - IXmlSerializable Interface
		// serialization support
		public XmlSchema GetSchema() 
		{ return null; }

		/// <summary>
		/// The serializer calls this with the reader on the key's own element; ReadElementContentAs
		/// reads that element's text and moves the reader past its end tag, so the element may
		/// contain only text.
		/// </summary>
		public void ReadXml(System.Xml.XmlReader reader)  
		{ 
			// Convert.ToInt64 parses in the current culture and throws FormatException for
			// non-numeric text, or OverflowException outside the long range, e.g.
			// 9223372036854775808.
			Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null)); 
			// The assignment runs only after a successful parse, so a failed read leaves the
			// previous value in place.
			m_val = val;
		}

		/// <summary>
		/// Writes only the number; the surrounding element comes from the serializer, which is why
		/// ReadXml must consume the element itself. A value of 42 is written as the text 42.
		/// </summary>
		public void WriteXml(System.Xml.XmlWriter writer)
		{
			writer.WriteString(m_val.ToString()); 
		}
		//// END - IXmlSerializable Interface

		///////////////////////////// start operators //////////////////
		public static bool operator == (PrinterGroupID a, PrinterGroupID b)
		{return (a.m_val.Equals(b.m_val));}

		public static bool operator != (PrinterGroupID a, PrinterGroupID b)
		{return (!(a == b));}

		/// <summary>
		/// Matches a boxed Int32 or Int64 by number and a boxed PrinterGroupID by value; anything
		/// else, including null or another key type holding the same number, gives false. A key of
		/// 12 equals (object)12, (object)12L and another PrinterGroupID of 12.
		/// </summary>
		public override bool Equals(object obj)
		{
			// Unboxing needs the exact boxed type, so each branch casts only after the matching is
			// test; unboxing a boxed int straight to long would throw InvalidCastException.
			if(obj is Int32)
				return(m_val == (int)obj);
			else if(obj is Int64)
				return(m_val == (long)obj);
			else
				return(obj is PrinterGroupID && m_val == ((PrinterGroupID)obj).m_val);
		}

		/// <summary>
		/// Compares against a long without boxing; an int argument also binds here because int
		/// widens implicitly to long, so key.Equals(12) on a key of 12 is true.
		/// </summary>
		public bool Equals(long p)
		{
			if(p == null)
				return(false);
			else
				return (m_val == p);
		}

		/// <summary>
		/// Int64.GetHashCode combines the high and low 32-bit halves, so keys equal under == hash
		/// alike and the struct can serve as a dictionary key.
		/// </summary>
		public override int GetHashCode()
		{
			return (m_val.GetHashCode());
		}

		public bool Valid
		{
			// Zero means unset: default(PrinterGroupID) holds zero and reports false, while any
			// other number, negative ones included, reports true.
			get { return (!(0L).Equals(m_val)); }
		}

		public override string ToString()
		{
			return (m_val.ToString());
		}

		/// <summary>
		/// Lets a key be passed wherever a long is expected, with no cast at the call site.
		/// </summary>
		public static implicit operator long(PrinterGroupID p) 
		{
			return (p.m_val);
		}

		///////////////////////////// start internal //////////////////

		///////////////////////////// start protected //////////////////

		///////////////////////////// start private //////////////////
		///////////////////////////// start accessor //////////////////
		public long Value
		{
			get { return (m_val); }
		}

		}
	///////////////////////////////// end PrinterGroupID ///////////

	///////////////////////////////// start PrinterID: Int ////////////////////////
	public struct PrinterID : IXmlSerializable
	{
		///////////////////////////// start public //////////////////
		public PrinterID(PrinterID p)
		{
			// Copies the single field, so the result compares equal to p under ==.
			m_val = p.m_val;   
		}

		public PrinterID Copy()
		{
			return (new PrinterID(this)); 
		}

		//// START - IXmlSerializable Interface
		// serialization support
		public XmlSchema GetSchema() 
		{ return null; }

		/// <summary>
		/// Convert.ToInt32 applies the int range, so text such as 3000000000 throws
		/// OverflowException even though a long key would accept it.
		/// </summary>
		public void ReadXml(System.Xml.XmlReader reader)  
		{ 
			Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string),null)); 
			m_val = val;
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			// Round trip: a key of 305 becomes the text 305, and ReadXml parses it back to 305.
			writer.WriteString(m_val.ToString()); 
		}
		//// END - IXmlSerializable Interface

		///////////////////////////// start operators //////////////////
		public static bool operator == (PrinterID a, PrinterID b)
		{return (a.m_val.Equals(b.m_val));}

		public static bool operator != (PrinterID a, PrinterID b)
		{return (!(a == b));}

		/// <summary>
		/// For a boxed Int64 the stored int widens before comparing, so a key of 7 equals
		/// (object)7L, while an Int64 outside the int range never matches.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(obj is Int32)
				return(m_val == (int)obj);
			else if(obj is Int64)
				return(m_val == (long)obj);
			else
				return(obj is PrinterID && m_val == ((PrinterID)obj).m_val);
		}

		/// <summary>
		/// A long argument cannot bind here, because long does not convert implicitly to int;
		/// key.Equals(7L) therefore goes through the object overload and its Int64 branch.
		/// </summary>
		public bool Equals(Int32 p)
		{
			if(p == null)
				return(false);
			else
				return (m_val == p);
		}

		public override int GetHashCode()
		{
			// Int32.GetHashCode returns the number itself, so a key of 305 hashes to 305.
			return (m_val.GetHashCode());
		}

		public bool Valid
		{
			// Both default(PrinterID) and a key built from 0 read as invalid; all other ints,
			// including negatives, are valid.
			get { return (!(0).Equals(m_val)); }
		}

		public override string ToString()
		{
			return (m_val.ToString());
		}

		/// <summary>
		/// C# may follow this user-defined conversion with a standard widening one, so a PrinterID
		/// can also be assigned straight to a long.
		/// </summary>
		public static implicit operator int(PrinterID p) 
		{
			return (p.m_val);
		}

		///////////////////////////// start internal //////////////////
		internal PrinterID(int val)
		{
			// Internal, so code outside the assembly cannot construct a PrinterID directly from an
			// int.
			m_val = val;
		}

		///////////////////////////// start protected //////////////////

		///////////////////////////// start private //////////////////
		private int m_val;  
		///////////////////////////// start accessor //////////////////
		public int Value
		{
			// Apart from the constructors, only ReadXml writes m_val, so an existing key changes
			// only when deserialized into.
			get { return (m_val); }
		}

		}
	///////////////////////////////// end PrinterID ///////////

	///////////////////////////////// start ProductionItemID: Long ////////////////////////
	public struct ProductionItemID : IXmlSerializable
	{
		///////////////////////////// start public //////////////////
		public ProductionItemID(ProductionItemID p)
		{
			// Copies the stored long, giving a key equal to p.
			m_val = p.m_val;   
		}

		public ProductionItemID Copy()
		{
			return (new ProductionItemID(this)); 
		}

		//// START - IXmlSerializable Interface
		// serialization support
		public XmlSchema GetSchema() 
		{ return null; }

		public void ReadXml(System.Xml.XmlReader reader)  
		{ 
			// Convert.ToInt64 accepts surrounding whitespace, so the text 15 padded with spaces
			// reads as 15, while text with a decimal point such as 15.0 throws FormatException.
			Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null)); 
			m_val = val;
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			// Negative keys keep their sign, so -8 is written as -8 and read back as -8.
			writer.WriteString(m_val.ToString()); 
		}
		//// END - IXmlSerializable Interface

		///////////////////////////// start operators //////////////////
		public static bool operator == (ProductionItemID a, ProductionItemID b)
		{return (a.m_val.Equals(b.m_val));}

		public static bool operator != (ProductionItemID a, ProductionItemID b)
		{return (!(a == b));}

		public override bool Equals(object obj)
		{
			// The boxed int widens to long before comparing, so a key of 5 equals (object)5.
			if(obj is Int32)
				return(m_val == (int)obj);
			else if(obj is Int64)
				return(m_val == (long)obj);
			else
				return(obj is ProductionItemID && m_val == ((ProductionItemID)obj).m_val);
		}

		/// <summary>
		/// Covers both long and int arguments without boxing, since int widens to long.
		/// </summary>
		public bool Equals(long p)
		{
			if(p == null)
				return(false);
			else
				return (m_val == p);
		}

		public override int GetHashCode()
		{
			// Worked example: 4294967297 has 1 in both 32-bit halves, which Int64.GetHashCode XORs
			// to 0, the same hash as 0; a shared hash does not make keys equal, and == still
			// separates them.
			return (m_val.GetHashCode());
		}

		public bool Valid
		{
			// Only an exact zero is invalid; the 0L literal keeps the comparison between two
			// longs.
			get { return (!(0L).Equals(m_val)); }
		}

		public override string ToString()
		{
			return (m_val.ToString());
		}

		public static implicit operator long(ProductionItemID p) 
		{
			return (p.m_val);
		}

		///////////////////////////// start internal //////////////////
		internal ProductionItemID(long val)
		{
			// Only code in this assembly can wrap a raw long this way.
			m_val = val;
		}

		///////////////////////////// start protected //////////////////

		///////////////////////////// start private //////////////////
		private long m_val;  
		///////////////////////////// start accessor //////////////////
		public long Value
		{
			get { return (m_val); }
		}

		}
	///////////////////////////////// end ProductionItemID ///////////

	///////////////////////////////// start PropertyID: Int ////////////////////////
	public struct PropertyID : IXmlSerializable
	{
		///////////////////////////// start public //////////////////
		public PropertyID(PropertyID p)
		{
			m_val = p.m_val;   
		}

		public PropertyID Copy()
		{
			// Equivalent to assigning the struct, returned through the copy constructor.
			return (new PropertyID(this)); 
		}

		//// START - IXmlSerializable Interface
		// serialization support
		public XmlSchema GetSchema() 
		{ return null; }

		public void ReadXml(System.Xml.XmlReader reader)  
		{ 
			// Text such as 12abc throws FormatException, and because the throw happens before the
			// assignment below, the key keeps its earlier value.
			Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string),null)); 
			m_val = val;
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			// ToString on the int gives the digits that ReadXml expects back.
			writer.WriteString(m_val.ToString()); 
		}
		//// END - IXmlSerializable Interface

		///////////////////////////// start operators //////////////////
		public static bool operator == (PropertyID a, PropertyID b)
		{return (a.m_val.Equals(b.m_val));}

		public static bool operator != (PropertyID a, PropertyID b)
		{return (!(a == b));}

		public override bool Equals(object obj)
		{
			// A key of 9 equals (object)9 and (object)9L, but a boxed key of another wrapper type
			// holding 9 fails the PropertyID type test and gives false.
			if(obj is Int32)
				return(m_val == (int)obj);
			else if(obj is Int64)
				return(m_val == (long)obj);
			else
				return(obj is PropertyID && m_val == ((PropertyID)obj).m_val);
		}

		/// <summary>
		/// An int argument binds here without boxing, so key.Equals(9) is a plain int comparison.
		/// </summary>
		public bool Equals(Int32 p)
		{
			if(p == null)
				return(false);
			else
				return (m_val == p);
		}

		public override int GetHashCode()
		{
			return (m_val.GetHashCode());
		}

		public bool Valid
		{
			// Nonzero test: a key of -1 is valid, a key of 0 is not.
			get { return (!(0).Equals(m_val)); }
		}

		public override string ToString()
		{
			return (m_val.ToString());
		}

		public static implicit operator int(PropertyID p) 
		{
			return (p.m_val);
		}

		///////////////////////////// start internal //////////////////
		internal PropertyID(int val)
		{
			// Assembly-internal entry point from a raw int.
			m_val = val;
		}

		///////////////////////////// start protected //////////////////

		///////////////////////////// start private //////////////////
		private int m_val;  
		///////////////////////////// start accessor //////////////////
		public int Value
		{
			get { return (m_val); }
		}

		}
	///////////////////////////////// end PropertyID ///////////

	///////////////////////////////// start PstID: Int ////////////////////////
	public struct PstID : IXmlSerializable
	{
		///////////////////////////// start public //////////////////
		public PstID(PstID p)
		{
			m_val = p.m_val;   
		}

		public PstID Copy()
		{
			// Returns a copy holding the same int as this key.
			return (new PstID(this)); 
		}

		//// START - IXmlSerializable Interface
		// serialization support
		public XmlSchema GetSchema() 
		{ return null; }

		public void ReadXml(System.Xml.XmlReader reader)  
		{ 
			// Reads the whole element, parses it with Convert.ToInt32, and throws
			// OverflowException for numbers outside the int range.
			Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string),null)); 
			m_val = val;
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			writer.WriteString(m_val.ToString()); 
		}
		//// END - IXmlSerializable Interface

		///////////////////////////// start operators //////////////////
		public static bool operator == (PstID a, PstID b)
		{return (a.m_val.Equals(b.m_val));}

		public static bool operator != (PstID a, PstID b)
		{return (!(a == b));}

		public override bool Equals(object obj)
		{
			// Type test before each unbox: a boxed Int32 or Int64 is compared by number, a boxed
			// PstID by value, and null or any other object gives false.
			if(obj is Int32)
				return(m_val == (int)obj);
			else if(obj is Int64)
				return(m_val == (long)obj);
			else
				return(obj is PstID && m_val == ((PstID)obj).m_val);
		}

		/// <summary>
		/// Typed overload chosen over the object overload for int arguments, which avoids a box.
		/// </summary>
		public bool Equals(Int32 p)
		{
			if(p == null)
				return(false);
			else
				return (m_val == p);
		}

		public override int GetHashCode()
		{
			return (m_val.GetHashCode());
		}

		public bool Valid
		{
			// Int32.Equals(int) compares the two ints, so the result is false exactly when m_val
			// is zero.
			get { return (!(0).Equals(m_val)); }
		}

		public override string ToString()
		{
			return (m_val.ToString());
		}

		public static implicit operator int(PstID p) 
		{
			// Because of this conversion, key == 5 compiles: the key converts to int and the
			// built-in int comparison runs.
			return (p.m_val);
		}

		///////////////////////////// start internal //////////////////
		internal PstID(int val)
		{
			// Internal constructor for wrapping an int within this assembly.
			m_val = val;
		}

		///////////////////////////// start protected //////////////////

		///////////////////////////// start private //////////////////
		private int m_val;  
		///////////////////////////// start accessor //////////////////
		public int Value
		{
			get { return (m_val); }
		}

		}
	///////////////////////////////// end PstID ///////////

	///////////////////////////////// start QuotingRuleID: Long ////////////////////////
	public struct QuotingRuleID : IXmlSerializable
	{
		///////////////////////////// start public //////////////////
		public QuotingRuleID(QuotingRuleID p)
		{
			m_val = p.m_val;   
		}

		public QuotingRuleID Copy()
		{
			return (new QuotingRuleID(this)); 
		}

		//// START - IXmlSerializable Interface
		// serialization support
		public XmlSchema GetSchema() 
		{ return null; }

		public void ReadXml(System.Xml.XmlReader reader)  
		{ 
			// Parses through Convert.ToInt64; on a FormatException or OverflowException m_val is
			// not touched.
			Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null)); 
			m_val = val;
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			// Output is the decimal digits only, so a key of 1000 is written as 1000 with no
			// grouping separators.
			writer.WriteString(m_val.ToString()); 
		}
		//// END - IXmlSerializable Interface

		///////////////////////////// start operators //////////////////
		public static bool operator == (QuotingRuleID a, QuotingRuleID b)
		{return (a.m_val.Equals(b.m_val));}

		public static bool operator != (QuotingRuleID a, QuotingRuleID b)
		{return (!(a == b));}

		public override bool Equals(object obj)
		{
			// For a key of 1000, Equals((object)1000) and Equals((object)1000L) are both true, and
			// Equals(null) is false because null matches none of the type tests.
			if(obj is Int32)
				return(m_val == (int)obj);
			else if(obj is Int64)
				return(m_val == (long)obj);
			else
				return(obj is QuotingRuleID && m_val == ((QuotingRuleID)obj).m_val);
		}

		public bool Equals(long p)
		{
			if(p == null)
				return(false);
			else
				return (m_val == p);
		}

		public override int GetHashCode()
		{
			// For nonnegative values within the int range the Int64 hash equals the value, e.g.
			// 1000 hashes to 1000.
			return (m_val.GetHashCode());
		}

		public bool Valid
		{
			// False for zero, which is also what a defaulted QuotingRuleID holds.
			get { return (!(0L).Equals(m_val)); }
		}

		public override string ToString()
		{
			return (m_val.ToString());
		}

		public static implicit operator long(QuotingRuleID p) 
		{
			return (p.m_val);
		}

		///////////////////////////// start internal //////////////////
		internal QuotingRuleID(long val)
		{
			m_val = val;
		}

		///////////////////////////// start protected //////////////////

		///////////////////////////// start private //////////////////
		private long m_val;  
		///////////////////////////// start accessor //////////////////
		public long Value
		{
			get { return (m_val); }
		}

		}
	///////////////////////////////// end QuotingRuleID ///////////

	///////////////////////////////// start QuotingRuleLinkID: Long ////////////////////////
	public struct QuotingRuleLinkID : IXmlSerializable
	{
		///////////////////////////// start public //////////////////
		public QuotingRuleLinkID(QuotingRuleLinkID p)
		{
			m_val = p.m_val;   
		}

		public QuotingRuleLinkID Copy()
		{
			// Returns a new key through the copy constructor; the two values stay independent.
			return (new QuotingRuleLinkID(this)); 
		}

		//// START - IXmlSerializable Interface
		// serialization support
		public XmlSchema GetSchema() 
		{ return null; }

		public void ReadXml(System.Xml.XmlReader reader)  
		{ 
			// The serializer expects this to consume the element it is positioned on;
			// ReadElementContentAs does so, leaving the reader on the following node.
			Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null)); 
			m_val = val;
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			writer.WriteString(m_val.ToString()); 
		}
		//// END - IXmlSerializable Interface

		///////////////////////////// start operators //////////////////
		public static bool operator == (QuotingRuleLinkID a, QuotingRuleLinkID b)
		{return (a.m_val.Equals(b.m_val));}

		public static bool operator != (QuotingRuleLinkID a, QuotingRuleLinkID b)
		{return (!(a == b));}

		public override bool Equals(object obj)
		{
			// A key of another wrapper type, even with the same number, fails the
			// QuotingRuleLinkID test, so cross-type keys never compare equal here.
			if(obj is Int32)
				return(m_val == (int)obj);
			else if(obj is Int64)
				return(m_val == (long)obj);
			else
				return(obj is QuotingRuleLinkID && m_val == ((QuotingRuleLinkID)obj).m_val);
		}

		public bool Equals(long p)
		{
			if(p == null)
				return(false);
			else
				return (m_val == p);
		}

		public override int GetHashCode()
		{
			return (m_val.GetHashCode());
		}

		public bool Valid
		{
			// Negative values pass; only zero is treated as unset.
			get { return (!(0L).Equals(m_val)); }
		}

		public override string ToString()
		{
			return (m_val.ToString());
		}

		public static implicit operator long(QuotingRuleLinkID p) 
		{
			return (p.m_val);
		}

		///////////////////////////// start internal //////////////////
		internal QuotingRuleLinkID(long val)
		{
			// Internal constructor storing the raw long as given.
			m_val = val;
		}

		///////////////////////////// start protected //////////////////

		///////////////////////////// start private //////////////////
		private long m_val;  
		///////////////////////////// start accessor //////////////////
		public long Value
		{
			get { return (m_val); }
		}

		}
	///////////////////////////////// end QuotingRuleLinkID ///////////

	///////////////////////////////// start RecipeLinkID: Int ////////////////////////
	public struct RecipeLinkID : IXmlSerializable
	{
		///////////////////////////// start public //////////////////
		public RecipeLinkID(RecipeLinkID p)
		{
			m_val = p.m_val;   
		}

		public RecipeLinkID Copy()
		{
			return (new RecipeLinkID(this)); 
		}

		//// START - IXmlSerializable Interface
		// serialization support
		public XmlSchema GetSchema() 
		{ return null; }

		public void ReadXml(System.Xml.XmlReader reader)  
		{ 
			// A leading sign is accepted, so the text -4 reads as -4; a value such as 2147483648
			// overflows the int and throws.
			Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string),null)); 
			m_val = val;
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			writer.WriteString(m_val.ToString()); 
		}
		//// END - IXmlSerializable Interface

		///////////////////////////// start operators //////////////////
		public static bool operator == (RecipeLinkID a, RecipeLinkID b)
		{return (a.m_val.Equals(b.m_val));}

		public static bool operator != (RecipeLinkID a, RecipeLinkID b)
		{return (!(a == b));}

		public override bool Equals(object obj)
		{
			// A key of 4 equals (object)4 and (object)4L; the long branch widens the stored int so
			// the comparison is exact.
			if(obj is Int32)
				return(m_val == (int)obj);
			else if(obj is Int64)
				return(m_val == (long)obj);
			else
				return(obj is RecipeLinkID && m_val == ((RecipeLinkID)obj).m_val);
		}

		public bool Equals(Int32 p)
		{
			if(p == null)
				return(false);
			else
				return (m_val == p);
		}

		public override int GetHashCode()
		{
			return (m_val.GetHashCode());
		}

		public bool Valid
		{
			// True for every int except zero.
			get { return (!(0).Equals(m_val)); }
		}

		public override string ToString()
		{
			return (m_val.ToString());
		}

		public static implicit operator int(RecipeLinkID p) 
		{
			return (p.m_val);
		}

		///////////////////////////// start internal //////////////////
		internal RecipeLinkID(int val)
		{
			// Wraps a raw int for code in this assembly.
			m_val = val;
		}

		///////////////////////////// start protected //////////////////

		///////////////////////////// start private //////////////////
		private int m_val;  
		///////////////////////////// start accessor //////////////////
		public int Value
		{
			get { return (m_val); }
		}

		}
	///////////////////////////////// end RecipeLinkID ///////////

	///////////////////////////////// start RecipeNameID: Int ////////////////////////
	public struct RecipeNameID : IXmlSerializable
	{
		///////////////////////////// start public //////////////////
		public RecipeNameID(RecipeNameID p)
		{
			m_val = p.m_val;   
		}

		public RecipeNameID Copy()
		{
			return (new RecipeNameID(this)); 
		}

		//// START - IXmlSerializable Interface
		// serialization support
		public XmlSchema GetSchema() 
		{ return null; }

		public void ReadXml(System.Xml.XmlReader reader)  
		{ 
			// Parsing and assignment are separate steps, so an unparsable element leaves the key
			// as it was.
			Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string),null)); 
			m_val = val;
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			writer.WriteString(m_val.ToString()); 
		}
		//// END - IXmlSerializable Interface

		///////////////////////////// start operators //////////////////
		public static bool operator == (RecipeNameID a, RecipeNameID b)
		{return (a.m_val.Equals(b.m_val));}

		public static bool operator != (RecipeNameID a, RecipeNameID b)
		{return (!(a == b));}

		public override bool Equals(object obj)
		{
			// Returns false for null, strings and other key types; only boxed Int32, Int64 or
			// RecipeNameID values can match.
			if(obj is Int32)
				return(m_val == (int)obj);
			else if(obj is Int64)
				return(m_val == (long)obj);
			else
				return(obj is RecipeNameID && m_val == ((RecipeNameID)obj).m_val);
		}

		public bool Equals(Int32 p)
		{
			if(p == null)
				return(false);
			else
				return (m_val == p);
		}

		public override int GetHashCode()
		{
			// The hash equals the stored int, e.g. 27 hashes to 27.
			return (m_val.GetHashCode());
		}

		public bool Valid
		{
			// A RecipeNameID of 0, including the default, is invalid.
			get { return (!(0).Equals(m_val)); }
		}

		public override string ToString()
		{
			return (m_val.ToString());
		}

		public static implicit operator int(RecipeNameID p) 
		{
			// Implicit, so passing a key to a method taking int needs no cast.
			return (p.m_val);
		}

		///////////////////////////// start internal //////////////////
		internal RecipeNameID(int val)
		{
			m_val = val;
		}

		///////////////////////////// start protected //////////////////

		///////////////////////////// start private //////////////////
		private int m_val;  
		///////////////////////////// start accessor //////////////////
		public int Value
		{
			get { return (m_val); }
		}

		}
	///////////////////////////////// end RecipeNameID ///////////

	///////////////////////////////// start ReqdCndmntID: Int ////////////////////////
	public struct ReqdCndmntID : IXmlSerializable
	{
		///////////////////////////// start public //////////////////
		public ReqdCndmntID(ReqdCndmntID p)
		{
			m_val = p.m_val;   
		}

		public ReqdCndmntID Copy()
		{
			return (new ReqdCndmntID(this)); 
		}

		//// START - IXmlSerializable Interface
		// serialization support
		public XmlSchema GetSchema() 
		{ return null; }

		public void ReadXml(System.Xml.XmlReader reader)  
		{ 
			// Convert.ToInt32 limits the accepted range to -2147483648 through 2147483647;
			// anything beyond throws OverflowException.
			Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string),null)); 
			m_val = val;
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			writer.WriteString(m_val.ToString()); 
		}
		//// END - IXmlSerializable Interface

		///////////////////////////// start operators //////////////////
		public static bool operator == (ReqdCndmntID a, ReqdCndmntID b)
		{return (a.m_val.Equals(b.m_val));}

		/// <summary>
		/// Defined through ==, so it is true exactly when the ints differ.
		/// </summary>
		public static bool operator != (ReqdCndmntID a, ReqdCndmntID b)
		{return (!(a == b));}

		public override bool Equals(object obj)
		{
			// The two numeric branches let a key be compared with an int or long held in an object
			// variable, e.g. a key of 3 equals (object)3L.
			if(obj is Int32)
				return(m_val == (int)obj);
			else if(obj is Int64)
				return(m_val == (long)obj);
			else
				return(obj is ReqdCndmntID && m_val == ((ReqdCndmntID)obj).m_val);
		}

		public bool Equals(Int32 p)
		{
			if(p == null)
				return(false);
			else
				return (m_val == p);
		}

		public override int GetHashCode()
		{
			return (m_val.GetHashCode());
		}

		public bool Valid
		{
			// Zero is the only invalid value.
			get { return (!(0).Equals(m_val)); }
		}

		public override string ToString()
		{
			return (m_val.ToString());
		}

		public static implicit operator int(ReqdCndmntID p) 
		{
			return (p.m_val);
		}

		///////////////////////////// start internal //////////////////
		internal ReqdCndmntID(int val)
		{
			m_val = val;
		}

		///////////////////////////// start protected //////////////////

		///////////////////////////// start private //////////////////
		private int m_val;  
		///////////////////////////// start accessor //////////////////
		public int Value
		{
			get { return (m_val); }
		}

		}
	///////////////////////////////// end ReqdCndmntID ///////////

	///////////////////////////////// start ReservationPeriodID: Long ////////////////////////
	public struct ReservationPeriodID : IXmlSerializable
	{
		///////////////////////////// start public //////////////////
		public ReservationPeriodID(ReservationPeriodID p)
		{
			m_val = p.m_val;   
		}

		public ReservationPeriodID Copy()
		{
			return (new ReservationPeriodID(this)); 
		}

		//// START - IXmlSerializable Interface
		// serialization support
		public XmlSchema GetSchema() 
		{ return null; }

		public void ReadXml(System.Xml.XmlReader reader)  
		{ 
			// Long parse, so values above the int range such as 3000000000 are accepted here.
			Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null)); 
			m_val = val;
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			// Text form of the stored long; ReadXml of that text restores the same number.
			writer.WriteString(m_val.ToString()); 
		}
		//// END - IXmlSerializable Interface

		///////////////////////////// start operators //////////////////
		public static bool operator == (ReservationPeriodID a, ReservationPeriodID b)
		{return (a.m_val.Equals(b.m_val));}

		public static bool operator != (ReservationPeriodID a, ReservationPeriodID b)
		{return (!(a == b));}

		public override bool Equals(object obj)
		{
			// For a key of 3000000000, Equals((object)3000000000L) is true while no boxed Int32
			// can match, since every int lies below that value.
			if(obj is Int32)
				return(m_val == (int)obj);
			else if(obj is Int64)
				return(m_val == (long)obj);
			else
				return(obj is ReservationPeriodID && m_val == ((ReservationPeriodID)obj).m_val);
		}

		public bool Equals(long p)
		{
			if(p == null)
				return(false);
			else
				return (m_val == p);
		}

		public override int GetHashCode()
		{
			// 3000000000 hashes to -1294967296, its low 32 bits read as a signed int, XORed with a
			// high half of zero.
			return (m_val.GetHashCode());
		}

		public bool Valid
		{
			// Zero, the default, means unset.
			get { return (!(0L).Equals(m_val)); }
		}

		public override string ToString()
		{
			return (m_val.ToString());
		}

		public static implicit operator long(ReservationPeriodID p) 
		{
			return (p.m_val);
		}

		///////////////////////////// start internal //////////////////
		internal ReservationPeriodID(long val)
		{
			m_val = val;
		}

		///////////////////////////// start protected //////////////////

		///////////////////////////// start private //////////////////
		private long m_val;  
		///////////////////////////// start accessor //////////////////
		public long Value
		{
			get { return (m_val); }
		}

		}
	///////////////////////////////// end ReservationPeriodID ///////////

	///////////////////////////////// start RevCtrID: Int ////////////////////////
	public struct RevCtrID : IXmlSerializable
	{
		///////////////////////////// start public //////////////////
		public RevCtrID(RevCtrID p)
		{
			m_val = p.m_val;   
		}

		public RevCtrID Copy()
		{
			return (new RevCtrID(this)); 
		}

		//// START - IXmlSerializable Interface
		// serialization support
		public XmlSchema GetSchema() 
		{ return null; }

		public void ReadXml(System.Xml.XmlReader reader)  
		{ 
			// Reads the element text and parses it as an int; parse errors propagate out to the
			// serializer's caller.
			Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string),null)); 
			m_val = val;
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			writer.WriteString(m_val.ToString()); 
		}
		//// END - IXmlSerializable Interface

		///////////////////////////// start operators //////////////////
		public static bool operator == (RevCtrID a, RevCtrID b)
		{return (a.m_val.Equals(b.m_val));}

		public static bool operator != (RevCtrID a, RevCtrID b)
		{return (!(a == b));}

		public override bool Equals(object obj)
		{
			// Checks the boxed type before unboxing, because unboxing an Int64 as int would throw
			// InvalidCastException.
			if(obj is Int32)
				return(m_val == (int)obj);
			else if(obj is Int64)
				return(m_val == (long)obj);
			else
				return(obj is RevCtrID && m_val == ((RevCtrID)obj).m_val);
		}

		public bool Equals(Int32 p)
		{
			if(p == null)
				return(false);
			else
				return (m_val == p);
		}

		public override int GetHashCode()
		{
			return (m_val.GetHashCode());
		}

		public bool Valid
		{
			// Valid for any nonzero int.
			get { return (!(0).Equals(m_val)); }
		}

		public override string ToString()
		{
			return (m_val.ToString());
		}

		public static implicit operator int(RevCtrID p) 
		{
			return (p.m_val);
		}

		/// <summary>
		/// Public factory over the internal constructor, so code outside the assembly can turn any
		/// int into a RevCtrID; no range check is made, and FromValue(0) yields a key whose Valid
		/// is false.
		/// </summary>
		public static RevCtrID FromValue(int val)
		{
			return (new RevCtrID(val));
		}

		///////////////////////////// start internal //////////////////
		internal RevCtrID(int val)
		{
			m_val = val;
		}

		///////////////////////////// start protected //////////////////

		///////////////////////////// start private //////////////////
		private int m_val;  
		///////////////////////////// start accessor //////////////////
		public int Value
		{
			get { return (m_val); }
		}

		}
	///////////////////////////////// end RevCtrID ///////////

	///////////////////////////////// start RoleEmployeeID: Long ////////////////////////
	public struct RoleEmployeeID : IXmlSerializable
	{
		///////////////////////////// start public //////////////////
		public RoleEmployeeID(RoleEmployeeID p)
		{
			m_val = p.m_val;   
		}

		public RoleEmployeeID Copy()
		{
			return (new RoleEmployeeID(this)); 
		}

		//// START - IXmlSerializable Interface
		// serialization support
		public XmlSchema GetSchema() 
		{ return null; }

		public void ReadXml(System.Xml.XmlReader reader)  
		{ 
			// Long parse of the element text; a non-numeric element raises FormatException before
			// m_val changes.
			Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null)); 
			m_val = val;
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			// Digits only; a key of 77 is written as 77.
			writer.WriteString(m_val.ToString()); 
		}
		//// END - IXmlSerializable Interface

		///////////////////////////// start operators //////////////////
		public static bool operator == (RoleEmployeeID a, RoleEmployeeID b)
		{return (a.m_val.Equals(b.m_val));}

		public static bool operator != (RoleEmployeeID a, RoleEmployeeID b)
		{return (!(a == b));}

		public override bool Equals(object obj)
		{
			// A key of 77 equals (object)77 and (object)77L but not the string 77, since strings
			// match none of the type tests.
			if(obj is Int32)
				return(m_val == (int)obj);
			else if(obj is Int64)
				return(m_val == (long)obj);
			else
				return(obj is RoleEmployeeID && m_val == ((RoleEmployeeID)obj).m_val);
		}

		/// <summary>
		/// Long comparison that int arguments also reach by widening.
		/// </summary>
		public bool Equals(long p)
		{
			if(p == null)
				return(false);
			else
				return (m_val == p);
		}

		public override int GetHashCode()
		{
			return (m_val.GetHashCode());
		}

		public bool Valid
		{
			// Invalid only at zero.
			get { return (!(0L).Equals(m_val)); }
		}

		public override string ToString()
		{
			return (m_val.ToString());
		}

		public static implicit operator long(RoleEmployeeID p) 
		{
			return (p.m_val);
		}

		///////////////////////////// start internal //////////////////
		internal RoleEmployeeID(long val)
		{
			m_val = val;
		}

		///////////////////////////// start protected //////////////////

		///////////////////////////// start private //////////////////
		private long m_val;  
		///////////////////////////// start accessor //////////////////
		public long Value
		{
			get { return (m_val); }
		}

		}
	///////////////////////////////// end RoleEmployeeID ///////////

	///////////////////////////////// start RoleID: Long ////////////////////////
	public struct RoleID : IXmlSerializable
	{
		///////////////////////////// start public //////////////////
		public RoleID(RoleID p)
		{
			m_val = p.m_val;   
		}

		public RoleID Copy()
		{
			return (new RoleID(this)); 
		}

		//// START - IXmlSerializable Interface
		// serialization support
		public XmlSchema GetSchema() 
		{ return null; }

		public void ReadXml(System.Xml.XmlReader reader)  
		{ 
			// ReadElementContentAs consumes the start tag, text and end tag together, so the
			// reader ends up after this element.
			Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null)); 
			m_val = val;
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			// Number only; the element name is supplied by the serializer.
			writer.WriteString(m_val.ToString()); 
		}
		//// END - IXmlSerializable Interface

		///////////////////////////// start operators //////////////////
		public static bool operator == (RoleID a, RoleID b)
		{return (a.m_val.Equals(b.m_val));}

		public static bool operator != (RoleID a, RoleID b)
		{return (!(a == b));}

		public override bool Equals(object obj)
		{
			// Boxed Int32 and Int64 compare by number, a boxed RoleID by value.
			if(obj is Int32)
				return(m_val == (int)obj);
			else if(obj is Int64)
				return(m_val == (long)obj);
			else
				return(obj is RoleID && m_val == ((RoleID)obj).m_val);
		}

		public bool Equals(long p)
		{
			if(p == null)
				return(false);
			else
				return (m_val == p);
		}

		public override int GetHashCode()
		{
			return (m_val.GetHashCode());
		}

		public bool Valid
		{
			// A RoleID of 0 reports false.
			get { return (!(0L).Equals(m_val)); }
		}

		public override string ToString()
		{
			return (m_val.ToString());
		}

		public static implicit operator long(RoleID p) 
		{
			// Allows a RoleID to flow into long-typed code without a cast.
			return (p.m_val);
		}

		///////////////////////////// start internal //////////////////
		internal RoleID(long val)
		{
			m_val = val;
		}

		///////////////////////////// start protected //////////////////

		///////////////////////////// start private //////////////////
		private long m_val;  
		///////////////////////////// start accessor //////////////////
		public long Value
		{
			get { return (m_val); }
		}

		}
	///////////////////////////////// end RoleID ///////////

	///////////////////////////////// start RolePrivilegeID: Long ////////////////////////
	public struct RolePrivilegeID : IXmlSerializable
	{
		///////////////////////////// start public //////////////////
		public RolePrivilegeID(RolePrivilegeID p)
		{
			m_val = p.m_val;   
		}

		public RolePrivilegeID Copy()
		{
			// Returns a key equal to this one under ==.
			return (new RolePrivilegeID(this)); 
		}

		//// START - IXmlSerializable Interface
		// serialization support
		public XmlSchema GetSchema() 
		{ return null; }

		public void ReadXml(System.Xml.XmlReader reader)  
		{ 
			// Text outside the long range throws OverflowException, e.g. 9223372036854775808.
			Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null)); 
			m_val = val;
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			writer.WriteString(m_val.ToString()); 
		}
		//// END - IXmlSerializable Interface

		///////////////////////////// start operators //////////////////
		public static bool operator == (RolePrivilegeID a, RolePrivilegeID b)
		{return (a.m_val.Equals(b.m_val));}

		public static bool operator != (RolePrivilegeID a, RolePrivilegeID b)
		{return (!(a == b));}

		public override bool Equals(object obj)
		{
			// Boxed ints and longs compare by number, a boxed RolePrivilegeID by value; null
			// returns false.
			if(obj is Int32)
				return(m_val == (int)obj);
			else if(obj is Int64)
				return(m_val == (long)obj);
			else
				return(obj is RolePrivilegeID && m_val == ((RolePrivilegeID)obj).m_val);
		}

		public bool Equals(long p)
		{
			if(p == null)
				return(false);
			else
				return (m_val == p);
		}

		public override int GetHashCode()
		{
			return (m_val.GetHashCode());
		}

		public bool Valid
		{
			// False only when m_val is zero.
			get { return (!(0L).Equals(m_val)); }
		}

		public override string ToString()
		{
			return (m_val.ToString());
		}

		public static implicit operator long(RolePrivilegeID p) 
		{
			return (p.m_val);
		}

		///////////////////////////// start internal //////////////////
		internal RolePrivilegeID(long val)
		{
			m_val = val;
		}

		///////////////////////////// start protected //////////////////

		///////////////////////////// start private //////////////////
		private long m_val;  
		///////////////////////////// start accessor //////////////////
		public long Value
		{
			get { return (m_val); }
		}

		}
	///////////////////////////////// end RolePrivilegeID ///////////

	///////////////////////////////// start RoleVisibilityID: Long ////////////////////////
	public struct RoleVisibilityID : IXmlSerializable
	{
		///////////////////////////// start public //////////////////
		public RoleVisibilityID(RoleVisibilityID p)
		{
			m_val = p.m_val;   
		}

		public RoleVisibilityID Copy()
		{
			return (new RoleVisibilityID(this)); 
		}

		//// START - IXmlSerializable Interface
		// serialization support
		public XmlSchema GetSchema() 
		{ return null; }

		public void ReadXml(System.Xml.XmlReader reader)  
		{ 
			// Parses the whole element's text as a long; the reader is left after the element.
			Int64 val = Convert.ToInt64(reader.ReadElementContentAs(typeof(string),null)); 
			m_val = val;
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			writer.WriteString(m_val.ToString()); 
		}
		//// END - IXmlSerializable Interface

		///////////////////////////// start operators //////////////////
		public static bool operator == (RoleVisibilityID a, RoleVisibilityID b)
		{return (a.m_val.Equals(b.m_val));}

		public static bool operator != (RoleVisibilityID a, RoleVisibilityID b)
		{return (!(a == b));}

		public override bool Equals(object obj)
		{
			// A key of 2 equals (object)2 and (object)2L, but a boxed RoleID of 2 fails the type
			// test and gives false.
			if(obj is Int32)
				return(m_val == (int)obj);
			else if(obj is Int64)
				return(m_val == (long)obj);
			else
				return(obj is RoleVisibilityID && m_val == ((RoleVisibilityID)obj).m_val);
		}

		public bool Equals(long p)
		{
			if(p == null)
				return(false);
			else
				return (m_val == p);
		}

		public override int GetHashCode()
		{
			return (m_val.GetHashCode());
		}

		public bool Valid
		{
			// Zero is unset, as in a default RoleVisibilityID.
			get { return (!(0L).Equals(m_val)); }
		}

		public override string ToString()
		{
			return (m_val.ToString());
		}

		public static implicit operator long(RoleVisibilityID p) 
		{
			return (p.m_val);
		}

		///////////////////////////// start internal //////////////////
		internal RoleVisibilityID(long val)
		{
			m_val = val;
		}

		///////////////////////////// start protected //////////////////

		///////////////////////////// start private //////////////////
		private long m_val;  
		///////////////////////////// start accessor //////////////////
		public long Value
		{
			get { return (m_val); }
		}

		}
	///////////////////////////////// end RoleVisibilityID ///////////

	///////////////////////////////// start RoutingGroupID: Int ////////////////////////
	public struct RoutingGroupID : IXmlSerializable
	{
		///////////////////////////// start public //////////////////
		public RoutingGroupID(RoutingGroupID p)
		{
			m_val = p.m_val;   
		}

		public RoutingGroupID Copy()
		{
			return (new RoutingGroupID(this)); 
		}

		//// START - IXmlSerializable Interface
		// serialization support
		public XmlSchema GetSchema() 
		{ return null; }

		public void ReadXml(System.Xml.XmlReader reader)  
		{ 
			// Int parse of the element text; out-of-range or non-numeric text throws and leaves
			// m_val unchanged.
			Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string),null)); 
			m_val = val;
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			writer.WriteString(m_val.ToString()); 
		}
		//// END - IXmlSerializable Interface

		///////////////////////////// start operators //////////////////
		public static bool operator == (RoutingGroupID a, RoutingGroupID b)
		{return (a.m_val.Equals(b.m_val));}

		public static bool operator != (RoutingGroupID a, RoutingGroupID b)
		{return (!(a == b));}

		public override bool Equals(object obj)
		{
			// Boxed Int64 arguments compare after widening the stored int, so an Int64 above the
			// int range never matches.
			if(obj is Int32)
				return(m_val == (int)obj);
			else if(obj is Int64)
				return(m_val == (long)obj);
			else
				return(obj is RoutingGroupID && m_val == ((RoutingGroupID)obj).m_val);
		}

		public bool Equals(Int32 p)
		{
			if(p == null)
				return(false);
			else
				return (m_val == p);
		}

		public override int GetHashCode()
		{
			// The Int32 hash is the value itself, so 12 hashes to 12.
			return (m_val.GetHashCode());
		}

		public bool Valid
		{
			get { return (!(0).Equals(m_val)); }
		}

		public override string ToString()
		{
			return (m_val.ToString());
		}

		public static implicit operator int(RoutingGroupID p) 
		{
			// Also assignable to long, through this conversion followed by a standard widening.
			return (p.m_val);
		}

		///////////////////////////// start internal //////////////////
		internal RoutingGroupID(int val)
		{
			m_val = val;
		}

		///////////////////////////// start protected //////////////////

		///////////////////////////// start private //////////////////
		private int m_val;  
		///////////////////////////// start accessor //////////////////
		public int Value
		{
			get { return (m_val); }
		}

		}
	///////////////////////////////// end RoutingGroupID ///////////

	///////////////////////////////// start RptGrpID: Int ////////////////////////
	public partial struct RptGrpID : IXmlSerializable
	{
		///////////////////////////// start public //////////////////
		public RptGrpID(RptGrpID p)
		{
			// Copies the stored int from p.
			m_val = p.m_val;   
		}

		public RptGrpID Copy()
		{
			return (new RptGrpID(this)); 
		}

		//// START - IXmlSerializable Interface
		// serialization support
		public XmlSchema GetSchema() 
		{ return null; }

		public void ReadXml(System.Xml.XmlReader reader)  
		{ 
			// Parses the element text as an int; text outside the int range, such as 2147483648,
			// throws OverflowException.
			Int32 val = Convert.ToInt32(reader.ReadElementContentAs(typeof(string),null)); 
			// Assigned only after the parse succeeds, so a failed read keeps the earlier value.
			m_val = val;
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			// Writes the int as text for ReadXml to parse back; a key of 6 is written as 6.
			writer.WriteString(m_val.ToString()); 
		}
		//// END - IXmlSerializable Interface

		///////////////////////////// start internal //////////////////
		internal RptGrpID(int val)
		{
			// Internal, so only code in this assembly wraps a raw int this way.
			m_val = val;
		}

		///////////////////////////// start protected //////////////////

		///////////////////////////// start private //////////////////
		private int m_val;  
		}
	///////////////////////////////// end RptGrpID ///////////

}
}
////////////////////////////// END - Key Datatype Definitions //////////////////////////
