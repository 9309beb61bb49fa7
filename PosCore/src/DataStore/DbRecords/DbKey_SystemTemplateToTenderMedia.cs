/*
 * Wraps database key numbers in separate value types, so the compiler stops one kind of key from
 * being passed where another is expected. Each struct keeps its key number in m_val, an int or a
 * long. Each one reads and writes that number as the bare text of an XML element through
 * IXmlSerializable. Each compares by value against its own type and against a boxed int or long,
 * and converts implicitly back to the number. Zero marks an invalid key, so a default-constructed
 * struct reports Valid as false. TargetTurnTimeID and TendMedID add a public FromValue factory
 * that builds a key from a raw number.
 */
using System;

using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace Elmetor.PosCore.DataStore.DbRecords
{
	public partial struct DbKey
	{	
		public partial struct SystemTemplateID : IXmlSerializable
		{
			/// <summary>
			/// Returns a new struct holding the same m_val, built through the copy constructor; for
			/// a value type this gives the same result as plain assignment.
			/// </summary>
			public SystemTemplateID Copy()
			{
				return new SystemTemplateID(this);
			}

			/// <summary>
			/// No schema is described; the element content is only the number that WriteXml emits.
			/// </summary>
			public XmlSchema GetSchema() { return null; }

			/// <summary>
			/// Reads the whole text of the current element, moves past its end tag, and parses the
			/// text as a 32-bit integer, so "42" gives m_val 42. Empty or non-numeric text throws
			/// FormatException, and a number beyond int range throws OverflowException; either way
			/// m_val keeps its old value because the assignment comes after the parse.
			/// </summary>
			public void ReadXml(XmlReader reader)
			{
				int x = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = x;			
			}

			/// <summary>
			/// Writes only the digits as text, with no element of its own; the caller writes the
			/// enclosing element, which ReadXml later consumes as a whole.
			/// </summary>
			public void WriteXml(XmlWriter writer)
			{
				writer.WriteString(m_val.ToString());
			}
			
			/// <summary>
			/// Two keys are equal exactly when their stored numbers match; structs cannot be null,
			/// so no null handling is needed.
			/// </summary>
			public static bool operator == (SystemTemplateID a, SystemTemplateID b)
			{
				return a.m_val.Equals(b.m_val);
			}
			
			/// <summary>
			/// Defined as the negation of == so the two operators can never disagree.
			/// </summary>
			public static bool operator != (SystemTemplateID a, SystemTemplateID b)
			{
				return ! (a == b);
			}

			/// <summary>
			/// Besides another SystemTemplateID, a boxed int or long holding the same number also
			/// counts as equal, so a key holding 7 equals (object)7 and (object)7L. Any other type,
			/// null included, falls through to the final test and gives false.
			/// </summary>
			public override bool Equals(System.Object obj)
			{
				if (obj is int)
					return m_val == (int) obj;
				if (obj is long)
					return m_val == (long) obj;

				return obj is SystemTemplateID && m_val == ((SystemTemplateID) obj).m_val;
			}

			/// <summary>
			/// Typed overload that compares against a raw int without boxing it.
			/// </summary>
			public bool Equals(int p) 
			{
				if (p == null)
					return false;
			    return m_val == p;
			}
			
			/// <summary>
			/// The hash depends only on the stored number, matching ==, so equal keys always land
			/// in the same hash bucket.
			/// </summary>
			public override int GetHashCode()
			{
				return (m_val.GetHashCode());
			}
			
			/// <summary>
			/// Invalid keys should have 0 as their key
			/// </summary>
			public bool Valid
			{
				// Zero is the only invalid value; a default or parameterless-constructed key holds
				// 0 and reports false, while negative numbers count as valid.
				get {
					return ! 0.Equals(m_val);
				}
			}
			
			/// <summary> Returns the string representation. </summary>
			public override string ToString()
			{
				// Produces the same digits that WriteXml emits, with no type name attached.
				return m_val.ToString();
			}
			
			/// <summary> Returns the integer value. </summary>
			public static implicit operator int(SystemTemplateID p)
			{
				// Implicit, so a key can be used wherever an int is expected without a cast.
				return p.m_val;
			}
			
			public int Value
			{
				get {
					return m_val;
				}
			}
		}

		public partial struct TaiwanGuiID : IXmlSerializable
		{
			/// <summary>
			/// The key number. Every new or default TaiwanGuiID starts at 0 and is therefore
			/// invalid until it is assigned.
			/// </summary>
			private int m_val;
			
			/// <summary>
			/// Copy constructor; Copy relies on it.
			/// </summary>
			public TaiwanGuiID(TaiwanGuiID p)
			{
				m_val = p.m_val;
			}
			
			/// <summary>
			/// Internal, so code outside the assembly cannot turn an arbitrary int into a
			/// TaiwanGuiID through this constructor.
			/// </summary>
			internal TaiwanGuiID(int val)
			{
				m_val = val;
			}

			public TaiwanGuiID Copy()
			{
				return new TaiwanGuiID(this);
			}

			public XmlSchema GetSchema() { return null; }

			public void ReadXml(XmlReader reader)
			{
				// Parsing follows the current culture's integer rules; surrounding spaces are
				// accepted, so " -3 " gives m_val -3, which Valid then treats as a real key.
				int x = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = x;			
			}

			public void WriteXml(XmlWriter writer)
			{
				writer.WriteString(m_val.ToString());
			}
			
			public static bool operator == (TaiwanGuiID a, TaiwanGuiID b)
			{
				return a.m_val.Equals(b.m_val);
			}
			
			public static bool operator != (TaiwanGuiID a, TaiwanGuiID b)
			{
				return ! (a == b);
			}

			public override bool Equals(System.Object obj)
			{
				// Type test order: a boxed int or long is compared by number first. A boxed key of
				// a different struct type, such as a TaxID holding the same number, fails the last
				// test and is not equal.
				if (obj is int)
					return m_val == (int) obj;
				if (obj is long)
					return m_val == (long) obj;

				return obj is TaiwanGuiID && m_val == ((TaiwanGuiID) obj).m_val;
			}

			public bool Equals(int p) 
			{
				if (p == null)
					return false;
			    return m_val == p;
			}
			
			public override int GetHashCode()
			{
				// For an int the hash is the number itself, so key 12 hashes to 12.
				return (m_val.GetHashCode());
			}
			
			/// <summary>
			/// Invalid keys should have 0 as their key
			/// </summary>
			public bool Valid
			{
				get {
					return ! 0.Equals(m_val);
				}
			}
			
			/// <summary> Returns the string representation. </summary>
			public override string ToString()
			{
				return m_val.ToString();
			}
			
			/// <summary> Returns the integer value. </summary>
			public static implicit operator int(TaiwanGuiID p)
			{
				// No conversion exists in the other direction, so an int never silently becomes a
				// TaiwanGuiID.
				return p.m_val;
			}
			
			/// <summary>
			/// Read-only; after construction, only ReadXml assigns m_val.
			/// </summary>
			public int Value
			{
				get {
					return m_val;
				}
			}
		}

		public partial struct TargetTurnTimeID : IXmlSerializable
		{
			/// <summary>
			/// Stored as a 64-bit number, so this key and its XML text can hold values beyond int
			/// range.
			/// </summary>
			private long m_val;
			
			public TargetTurnTimeID(TargetTurnTimeID p)
			{
				m_val = p.m_val;
			}
			
			internal TargetTurnTimeID(long val)
			{
				m_val = val;
			}

			public TargetTurnTimeID Copy()
			{
				return new TargetTurnTimeID(this);
			}

			public XmlSchema GetSchema() { return null; }

			public void ReadXml(XmlReader reader)
			{
				// Convert.ToInt64 accepts text such as "5000000000", which an int-backed key's
				// ReadXml would reject with OverflowException.
				long x = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
				m_val = x;			
			}

			public void WriteXml(XmlWriter writer)
			{
				writer.WriteString(m_val.ToString());
			}
			
			public static bool operator == (TargetTurnTimeID a, TargetTurnTimeID b)
			{
				return a.m_val.Equals(b.m_val);
			}
			
			public static bool operator != (TargetTurnTimeID a, TargetTurnTimeID b)
			{
				return ! (a == b);
			}

			public override bool Equals(System.Object obj)
			{
				// A boxed int is widened to long before the comparison, so a key holding 7 equals
				// both (object)7 and (object)7L.
				if (obj is int)
					return m_val == (int) obj;
				if (obj is long)
					return m_val == (long) obj;

				return obj is TargetTurnTimeID && m_val == ((TargetTurnTimeID) obj).m_val;
			}

			/// <summary>
			/// Takes a long; an int argument also binds here through implicit widening instead of
			/// boxing into Equals(object).
			/// </summary>
			public bool Equals(long p) 
			{
				if (p == null)
					return false;
			    return m_val == p;
			}
			
			public override int GetHashCode()
			{
				// long.GetHashCode folds the upper and lower 32 bits together, so distinct keys
				// can share a hash; equality still tells them apart.
				return (m_val.GetHashCode());
			}
			
			/// <summary>
			/// Invalid keys should have 0 as their key
			/// </summary>
			public bool Valid
			{
				get {
					// The 0L literal keeps this a long-to-long comparison. int.Equals given a long
					// would box it and fail the type check for every value, so every key would
					// appear valid.
					return ! 0L.Equals(m_val);
				}
			}
			
			/// <summary> Returns the string representation. </summary>
			public override string ToString()
			{
				return m_val.ToString();
			}
			
			/// <summary> Returns the integer value. </summary>
			public static implicit operator long(TargetTurnTimeID p)
			{
				// Converts to long, not int, so assigning the key to an int variable needs an
				// explicit cast that may truncate.
				return p.m_val;
			}
			
			public long Value
			{
				get {
					return m_val;
				}
			}
			/// <summary> Returns the ID with the integer value given. Use with caution to set your own IDs</summary>
			public static TargetTurnTimeID FromValue(long val)
			{
				// Public route around the internal constructor. Nothing checks the value, so
				// FromValue(0) yields a key whose Valid is false.
				return new TargetTurnTimeID(val);
			}
		}

		public partial struct TaxBrkPtID : IXmlSerializable
		{
			/// <summary>
			/// Zero-initialised in every new or default TaxBrkPtID, so the key stays invalid until
			/// it is given a number.
			/// </summary>
			private int m_val;
			
			public TaxBrkPtID(TaxBrkPtID p)
			{
				m_val = p.m_val;
			}
			
			/// <summary>
			/// Outside the assembly, the only ways to get a key with a chosen number are to receive
			/// one from inside it or to deserialise one with ReadXml.
			/// </summary>
			internal TaxBrkPtID(int val)
			{
				m_val = val;
			}

			public TaxBrkPtID Copy()
			{
				return new TaxBrkPtID(this);
			}

			public XmlSchema GetSchema() { return null; }

			public void ReadXml(XmlReader reader)
			{
				// ReadXml overwrites m_val in place. Called on a copy of a struct stored
				// elsewhere, it changes only that copy.
				int x = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = x;			
			}

			public void WriteXml(XmlWriter writer)
			{
				writer.WriteString(m_val.ToString());
			}
			
			public static bool operator == (TaxBrkPtID a, TaxBrkPtID b)
			{
				return a.m_val.Equals(b.m_val);
			}
			
			public static bool operator != (TaxBrkPtID a, TaxBrkPtID b)
			{
				return ! (a == b);
			}

			public override bool Equals(System.Object obj)
			{
				// A boxed long is compared after widening m_val, so a long beyond int range can
				// never match this key.
				if (obj is int)
					return m_val == (int) obj;
				if (obj is long)
					return m_val == (long) obj;

				return obj is TaxBrkPtID && m_val == ((TaxBrkPtID) obj).m_val;
			}

			public bool Equals(int p) 
			{
				if (p == null)
					return false;
			    return m_val == p;
			}
			
			public override int GetHashCode()
			{
				// Key 42 hashes to 42, so keys spread in a hashed collection the same way their
				// numbers do.
				return (m_val.GetHashCode());
			}
			
			/// <summary>
			/// Invalid keys should have 0 as their key
			/// </summary>
			public bool Valid
			{
				get {
					// Only exactly 0 marks the key as missing; any other int, including negatives,
					// passes.
					return ! 0.Equals(m_val);
				}
			}
			
			/// <summary> Returns the string representation. </summary>
			public override string ToString()
			{
				return m_val.ToString();
			}
			
			/// <summary> Returns the integer value. </summary>
			public static implicit operator int(TaxBrkPtID p)
			{
				return p.m_val;
			}
			
			public int Value
			{
				get {
					return m_val;
				}
			}
		}

		public partial struct TaxClassID : IXmlSerializable
		{
			/// <summary>
			/// Key number, 0 when unset.
			/// </summary>
			private int m_val;
			
			public TaxClassID(TaxClassID p)
			{
				m_val = p.m_val;
			}
			
			internal TaxClassID(int val)
			{
				m_val = val;
			}

			public TaxClassID Copy()
			{
				return new TaxClassID(this);
			}

			public XmlSchema GetSchema() { return null; }

			public void ReadXml(XmlReader reader)
			{
				// Parsing replaces the whole value. A failed parse throws and leaves the previous
				// number intact.
				int x = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = x;			
			}

			public void WriteXml(XmlWriter writer)
			{
				writer.WriteString(m_val.ToString());
			}
			
			public static bool operator == (TaxClassID a, TaxClassID b)
			{
				return a.m_val.Equals(b.m_val);
			}
			
			public static bool operator != (TaxClassID a, TaxClassID b)
			{
				return ! (a == b);
			}

			public override bool Equals(System.Object obj)
			{
				// Example: a TaxClassID holding 3 compared with (object)3L widens 3 to 3L and
				// returns true.
				if (obj is int)
					return m_val == (int) obj;
				if (obj is long)
					return m_val == (long) obj;

				return obj is TaxClassID && m_val == ((TaxClassID) obj).m_val;
			}

			public bool Equals(int p) 
			{
				if (p == null)
					return false;
			    return m_val == p;
			}
			
			public override int GetHashCode()
			{
				return (m_val.GetHashCode());
			}
			
			/// <summary>
			/// Invalid keys should have 0 as their key
			/// </summary>
			public bool Valid
			{
				get {
					// Same zero rule as the other keys: default(TaxClassID).Valid is false.
					return ! 0.Equals(m_val);
				}
			}
			
			/// <summary> Returns the string representation. </summary>
			public override string ToString()
			{
				return m_val.ToString();
			}
			
			/// <summary> Returns the integer value. </summary>
			public static implicit operator int(TaxClassID p)
			{
				return p.m_val;
			}
			
			public int Value
			{
				get {
					return m_val;
				}
			}
		}

		public partial struct TaxClassTaxID : IXmlSerializable
		{
			/// <summary>
			/// Key number; the struct holds nothing else, so equality, hashing and text form all
			/// depend on it alone.
			/// </summary>
			private int m_val;
			
			public TaxClassTaxID(TaxClassTaxID p)
			{
				m_val = p.m_val;
			}
			
			internal TaxClassTaxID(int val)
			{
				m_val = val;
			}

			public TaxClassTaxID Copy()
			{
				return new TaxClassTaxID(this);
			}

			public XmlSchema GetSchema() { return null; }

			public void ReadXml(XmlReader reader)
			{
				// Reading consumes the element, so the reader ends positioned after this key's end
				// tag, ready for the next sibling.
				int x = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = x;			
			}

			public void WriteXml(XmlWriter writer)
			{
				writer.WriteString(m_val.ToString());
			}
			
			public static bool operator == (TaxClassTaxID a, TaxClassTaxID b)
			{
				return a.m_val.Equals(b.m_val);
			}
			
			public static bool operator != (TaxClassTaxID a, TaxClassTaxID b)
			{
				return ! (a == b);
			}

			public override bool Equals(System.Object obj)
			{
				// Boxing a TaxClassTaxID and comparing it with Equals(object) reaches the last
				// line, where the type test passes and the numbers decide.
				if (obj is int)
					return m_val == (int) obj;
				if (obj is long)
					return m_val == (long) obj;

				return obj is TaxClassTaxID && m_val == ((TaxClassTaxID) obj).m_val;
			}

			public bool Equals(int p) 
			{
				if (p == null)
					return false;
			    return m_val == p;
			}
			
			public override int GetHashCode()
			{
				return (m_val.GetHashCode());
			}
			
			/// <summary>
			/// Invalid keys should have 0 as their key
			/// </summary>
			public bool Valid
			{
				get {
					return ! 0.Equals(m_val);
				}
			}
			
			/// <summary> Returns the string representation. </summary>
			public override string ToString()
			{
				return m_val.ToString();
			}
			
			/// <summary> Returns the integer value. </summary>
			public static implicit operator int(TaxClassTaxID p)
			{
				// Lets the key flow straight into int-typed parameters, such as those of database
				// calls, without an explicit conversion.
				return p.m_val;
			}
			
			public int Value
			{
				get {
					return m_val;
				}
			}
		}

		public partial struct TaxID : IXmlSerializable
		{
			/// <summary>
			/// Key number; zero means the key is not set.
			/// </summary>
			private int m_val;
			
			public TaxID(TaxID p)
			{
				m_val = p.m_val;
			}
			
			internal TaxID(int val)
			{
				m_val = val;
			}

			public TaxID Copy()
			{
				return new TaxID(this);
			}

			public XmlSchema GetSchema() { return null; }

			public void ReadXml(XmlReader reader)
			{
				// Signs are allowed, so "-1" reads back as a valid, nonzero key.
				int x = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = x;			
			}

			public void WriteXml(XmlWriter writer)
			{
				writer.WriteString(m_val.ToString());
			}
			
			public static bool operator == (TaxID a, TaxID b)
			{
				return a.m_val.Equals(b.m_val);
			}
			
			public static bool operator != (TaxID a, TaxID b)
			{
				return ! (a == b);
			}

			public override bool Equals(System.Object obj)
			{
				// A null argument matches neither type test and the final is-check, so
				// Equals(null) returns false.
				if (obj is int)
					return m_val == (int) obj;
				if (obj is long)
					return m_val == (long) obj;

				return obj is TaxID && m_val == ((TaxID) obj).m_val;
			}

			public bool Equals(int p) 
			{
				if (p == null)
					return false;
			    return m_val == p;
			}
			
			public override int GetHashCode()
			{
				return (m_val.GetHashCode());
			}
			
			/// <summary>
			/// Invalid keys should have 0 as their key
			/// </summary>
			public bool Valid
			{
				get {
					// Checks against the literal zero instead of a separate flag, so whether a key
					// is valid depends only on its number.
					return ! 0.Equals(m_val);
				}
			}
			
			/// <summary> Returns the string representation. </summary>
			public override string ToString()
			{
				return m_val.ToString();
			}
			
			/// <summary> Returns the integer value. </summary>
			public static implicit operator int(TaxID p)
			{
				return p.m_val;
			}
			
			public int Value
			{
				get {
					return m_val;
				}
			}
		}

		public partial struct TaxParamID : IXmlSerializable
		{
			/// <summary>
			/// Key number, defaulting to 0, the invalid marker.
			/// </summary>
			private int m_val;
			
			public TaxParamID(TaxParamID p)
			{
				m_val = p.m_val;
			}
			
			internal TaxParamID(int val)
			{
				m_val = val;
			}

			public TaxParamID Copy()
			{
				return new TaxParamID(this);
			}

			public XmlSchema GetSchema() { return null; }

			public void ReadXml(XmlReader reader)
			{
				// Text with a decimal point, such as "4.0", is not a valid integer and throws
				// FormatException.
				int x = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = x;			
			}

			public void WriteXml(XmlWriter writer)
			{
				writer.WriteString(m_val.ToString());
			}
			
			public static bool operator == (TaxParamID a, TaxParamID b)
			{
				return a.m_val.Equals(b.m_val);
			}
			
			public static bool operator != (TaxParamID a, TaxParamID b)
			{
				return ! (a == b);
			}

			public override bool Equals(System.Object obj)
			{
				if (obj is int)
					return m_val == (int) obj;
				if (obj is long)
					return m_val == (long) obj;

				return obj is TaxParamID && m_val == ((TaxParamID) obj).m_val;
			}

			/// <summary>
			/// Compares with no boxing, so callers can test a key against an int literal cheaply.
			/// </summary>
			public bool Equals(int p) 
			{
				if (p == null)
					return false;
			    return m_val == p;
			}
			
			public override int GetHashCode()
			{
				return (m_val.GetHashCode());
			}
			
			/// <summary>
			/// Invalid keys should have 0 as their key
			/// </summary>
			public bool Valid
			{
				get {
					return ! 0.Equals(m_val);
				}
			}
			
			/// <summary> Returns the string representation. </summary>
			public override string ToString()
			{
				return m_val.ToString();
			}
			
			/// <summary> Returns the integer value. </summary>
			public static implicit operator int(TaxParamID p)
			{
				// The conversion only reads m_val, so a key that fails Valid converts to 0.
				return p.m_val;
			}
			
			public int Value
			{
				get {
					return m_val;
				}
			}
		}

		public partial struct TeamDtlID : IXmlSerializable
		{
			/// <summary>
			/// 64-bit key number; zero means unset.
			/// </summary>
			private long m_val;
			
			public TeamDtlID(TeamDtlID p)
			{
				m_val = p.m_val;
			}
			
			internal TeamDtlID(long val)
			{
				m_val = val;
			}

			public TeamDtlID Copy()
			{
				return new TeamDtlID(this);
			}

			public XmlSchema GetSchema() { return null; }

			public void ReadXml(XmlReader reader)
			{
				// Convert.ToInt64 throws OverflowException only for text beyond the long range.
				long x = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
				m_val = x;			
			}

			public void WriteXml(XmlWriter writer)
			{
				writer.WriteString(m_val.ToString());
			}
			
			public static bool operator == (TeamDtlID a, TeamDtlID b)
			{
				return a.m_val.Equals(b.m_val);
			}
			
			public static bool operator != (TeamDtlID a, TeamDtlID b)
			{
				return ! (a == b);
			}

			public override bool Equals(System.Object obj)
			{
				// An int argument is widened to long before comparing, so (object)5 and (object)5L
				// both match a key holding 5.
				if (obj is int)
					return m_val == (int) obj;
				if (obj is long)
					return m_val == (long) obj;

				return obj is TeamDtlID && m_val == ((TeamDtlID) obj).m_val;
			}

			public bool Equals(long p) 
			{
				if (p == null)
					return false;
			    return m_val == p;
			}
			
			public override int GetHashCode()
			{
				return (m_val.GetHashCode());
			}
			
			/// <summary>
			/// Invalid keys should have 0 as their key
			/// </summary>
			public bool Valid
			{
				get {
					// Relies on the long literal 0L; see the reasoning at TargetTurnTimeID.Valid.
					return ! 0L.Equals(m_val);
				}
			}
			
			/// <summary> Returns the string representation. </summary>
			public override string ToString()
			{
				return m_val.ToString();
			}
			
			/// <summary> Returns the integer value. </summary>
			public static implicit operator long(TeamDtlID p)
			{
				// Returns the full 64-bit number; nothing is truncated on the way out.
				return p.m_val;
			}
			
			public long Value
			{
				get {
					return m_val;
				}
			}
		}

		public partial struct TemplateID : IXmlSerializable
		{
			/// <summary>
			/// 64-bit key number; the default 0 marks a missing template.
			/// </summary>
			private long m_val;
			
			public TemplateID(TemplateID p)
			{
				m_val = p.m_val;
			}
			
			internal TemplateID(long val)
			{
				m_val = val;
			}

			public TemplateID Copy()
			{
				return new TemplateID(this);
			}

			public XmlSchema GetSchema() { return null; }

			public void ReadXml(XmlReader reader)
			{
				// Reads the element text as a long; malformed text throws before m_val is touched.
				long x = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
				m_val = x;			
			}

			public void WriteXml(XmlWriter writer)
			{
				writer.WriteString(m_val.ToString());
			}
			
			public static bool operator == (TemplateID a, TemplateID b)
			{
				return a.m_val.Equals(b.m_val);
			}
			
			public static bool operator != (TemplateID a, TemplateID b)
			{
				return ! (a == b);
			}

			public override bool Equals(System.Object obj)
			{
				if (obj is int)
					return m_val == (int) obj;
				if (obj is long)
					return m_val == (long) obj;

				return obj is TemplateID && m_val == ((TemplateID) obj).m_val;
			}

			public bool Equals(long p) 
			{
				if (p == null)
					return false;
			    return m_val == p;
			}
			
			public override int GetHashCode()
			{
				// Equal TemplateIDs always share this hash because it is computed from m_val
				// alone.
				return (m_val.GetHashCode());
			}
			
			/// <summary>
			/// Invalid keys should have 0 as their key
			/// </summary>
			public bool Valid
			{
				get {
					// A key holding a number such as 4294967296 is still valid; only an exact 0L
					// fails.
					return ! 0L.Equals(m_val);
				}
			}
			
			/// <summary> Returns the string representation. </summary>
			public override string ToString()
			{
				return m_val.ToString();
			}
			
			/// <summary> Returns the integer value. </summary>
			public static implicit operator long(TemplateID p)
			{
				return p.m_val;
			}
			
			public long Value
			{
				get {
					return m_val;
				}
			}
		}

		public partial struct TenderMediaPreambleID : IXmlSerializable
		{
			/// <summary>
			/// The stored key; a fresh TenderMediaPreambleID holds 0 and is invalid.
			/// </summary>
			private int m_val;
			
			public TenderMediaPreambleID(TenderMediaPreambleID p)
			{
				m_val = p.m_val;
			}
			
			internal TenderMediaPreambleID(int val)
			{
				m_val = val;
			}

			public TenderMediaPreambleID Copy()
			{
				return new TenderMediaPreambleID(this);
			}

			public XmlSchema GetSchema() { return null; }

			public void ReadXml(XmlReader reader)
			{
				// Text wider than 32 bits, such as "3000000000", throws OverflowException here.
				int x = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = x;			
			}

			public void WriteXml(XmlWriter writer)
			{
				writer.WriteString(m_val.ToString());
			}
			
			public static bool operator == (TenderMediaPreambleID a, TenderMediaPreambleID b)
			{
				return a.m_val.Equals(b.m_val);
			}
			
			public static bool operator != (TenderMediaPreambleID a, TenderMediaPreambleID b)
			{
				return ! (a == b);
			}

			public override bool Equals(System.Object obj)
			{
				if (obj is int)
					return m_val == (int) obj;
				if (obj is long)
					return m_val == (long) obj;

				// The numbers are compared only after the type test succeeds, so the cast cannot
				// throw.
				return obj is TenderMediaPreambleID && m_val == ((TenderMediaPreambleID) obj).m_val;
			}

			public bool Equals(int p) 
			{
				if (p == null)
					return false;
			    return m_val == p;
			}
			
			public override int GetHashCode()
			{
				return (m_val.GetHashCode());
			}
			
			/// <summary>
			/// Invalid keys should have 0 as their key
			/// </summary>
			public bool Valid
			{
				get {
					// Zero is the sentinel for no preamble key; negatives still count as present.
					return ! 0.Equals(m_val);
				}
			}
			
			/// <summary> Returns the string representation. </summary>
			public override string ToString()
			{
				return m_val.ToString();
			}
			
			/// <summary> Returns the integer value. </summary>
			public static implicit operator int(TenderMediaPreambleID p)
			{
				return p.m_val;
			}
			
			public int Value
			{
				get {
					return m_val;
				}
			}
		}

		public partial struct TendMedDtlID : IXmlSerializable
		{
			/// <summary>
			/// 64-bit key number; starts at 0, meaning unset.
			/// </summary>
			private long m_val;
			
			public TendMedDtlID(TendMedDtlID p)
			{
				m_val = p.m_val;
			}
			
			internal TendMedDtlID(long val)
			{
				m_val = val;
			}

			public TendMedDtlID Copy()
			{
				return new TendMedDtlID(this);
			}

			public XmlSchema GetSchema() { return null; }

			public void ReadXml(XmlReader reader)
			{
				// Same long parsing as the other 64-bit keys: signs and surrounding spaces are
				// accepted, while fractions and letters throw.
				long x = Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
				m_val = x;			
			}

			public void WriteXml(XmlWriter writer)
			{
				writer.WriteString(m_val.ToString());
			}
			
			public static bool operator == (TendMedDtlID a, TendMedDtlID b)
			{
				return a.m_val.Equals(b.m_val);
			}
			
			public static bool operator != (TendMedDtlID a, TendMedDtlID b)
			{
				return ! (a == b);
			}

			public override bool Equals(System.Object obj)
			{
				if (obj is int)
					return m_val == (int) obj;
				if (obj is long)
					return m_val == (long) obj;

				return obj is TendMedDtlID && m_val == ((TendMedDtlID) obj).m_val;
			}

			public bool Equals(long p) 
			{
				if (p == null)
					return false;
			    return m_val == p;
			}
			
			public override int GetHashCode()
			{
				return (m_val.GetHashCode());
			}
			
			/// <summary>
			/// Invalid keys should have 0 as their key
			/// </summary>
			public bool Valid
			{
				get {
					// The long literal matters here too: an int 0 would never equal a boxed long,
					// and every key would pass.
					return ! 0L.Equals(m_val);
				}
			}
			
			/// <summary> Returns the string representation. </summary>
			public override string ToString()
			{
				return m_val.ToString();
			}
			
			/// <summary> Returns the integer value. </summary>
			public static implicit operator long(TendMedDtlID p)
			{
				// Implicit widening to long lets the key go into 64-bit arithmetic or queries
				// without a cast.
				return p.m_val;
			}
			
			public long Value
			{
				get {
					return m_val;
				}
			}
		}

		public partial struct TendMedID : IXmlSerializable
		{
			/// <summary>
			/// Key number, 0 when unset.
			/// </summary>
			private int m_val;
			
			public TendMedID(TendMedID p)
			{
				m_val = p.m_val;
			}
			
			internal TendMedID(int val)
			{
				m_val = val;
			}

			public TendMedID Copy()
			{
				return new TendMedID(this);
			}

			public XmlSchema GetSchema() { return null; }

			public void ReadXml(XmlReader reader)
			{
				int x = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = x;			
			}

			public void WriteXml(XmlWriter writer)
			{
				writer.WriteString(m_val.ToString());
			}
			
			public static bool operator == (TendMedID a, TendMedID b)
			{
				return a.m_val.Equals(b.m_val);
			}
			
			public static bool operator != (TendMedID a, TendMedID b)
			{
				return ! (a == b);
			}

			public override bool Equals(System.Object obj)
			{
				if (obj is int)
					return m_val == (int) obj;
				if (obj is long)
					return m_val == (long) obj;

				return obj is TendMedID && m_val == ((TendMedID) obj).m_val;
			}

			public bool Equals(int p) 
			{
				if (p == null)
					return false;
			    return m_val == p;
			}
			
			public override int GetHashCode()
			{
				return (m_val.GetHashCode());
			}
			
			/// <summary>
			/// Invalid keys should have 0 as their key
			/// </summary>
			public bool Valid
			{
				get {
					// A TendMedID built by FromValue(0), or left at its default, reports false
					// here.
					return ! 0.Equals(m_val);
				}
			}
			
			/// <summary> Returns the string representation. </summary>
			public override string ToString()
			{
				return m_val.ToString();
			}
			
			/// <summary> Returns the integer value. </summary>
			public static implicit operator int(TendMedID p)
			{
				return p.m_val;
			}
			
			public int Value
			{
				get {
					return m_val;
				}
			}
			/// <summary> Returns the ID with the integer value given. Use with caution to set your own IDs</summary>
			public static TendMedID FromValue(int val)
			{
				// Public factory over the internal constructor; it does no range or validity check
				// on val.
				return new TendMedID(val);
			}
		}

		public partial struct TendMedMainMenuLvlID : IXmlSerializable
		{
			/// <summary>
			/// Key number, 0 when unset.
			/// </summary>
			private int m_val;
			
			public TendMedMainMenuLvlID(TendMedMainMenuLvlID p)
			{
				m_val = p.m_val;
			}
			
			internal TendMedMainMenuLvlID(int val)
			{
				m_val = val;
			}

			public TendMedMainMenuLvlID Copy()
			{
				return new TendMedMainMenuLvlID(this);
			}

			public XmlSchema GetSchema() { return null; }

			public void ReadXml(XmlReader reader)
			{
				// Overwrites this struct's value with the parsed element text; a parse failure
				// throws and leaves it unchanged.
				int x = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = x;			
			}

			public void WriteXml(XmlWriter writer)
			{
				writer.WriteString(m_val.ToString());
			}
			
			public static bool operator == (TendMedMainMenuLvlID a, TendMedMainMenuLvlID b)
			{
				return a.m_val.Equals(b.m_val);
			}
			
			public static bool operator != (TendMedMainMenuLvlID a, TendMedMainMenuLvlID b)
			{
				return ! (a == b);
			}

			public override bool Equals(System.Object obj)
			{
				// Example: a key holding 9 compared with (object)9 takes the first branch and
				// returns true before any key-type test runs.
				if (obj is int)
					return m_val == (int) obj;
				if (obj is long)
					return m_val == (long) obj;

				return obj is TendMedMainMenuLvlID && m_val == ((TendMedMainMenuLvlID) obj).m_val;
			}

			public bool Equals(int p) 
			{
				if (p == null)
					return false;
			    return m_val == p;
			}
			
			public override int GetHashCode()
			{
				return (m_val.GetHashCode());
			}
			
			/// <summary>
			/// Invalid keys should have 0 as their key
			/// </summary>
			public bool Valid
			{
				get {
					return ! 0.Equals(m_val);
				}
			}
			
			/// <summary> Returns the string representation. </summary>
			public override string ToString()
			{
				return m_val.ToString();
			}
			
			/// <summary> Returns the integer value. </summary>
			public static implicit operator int(TendMedMainMenuLvlID p)
			{
				return p.m_val;
			}
			
			public int Value
			{
				get {
					return m_val;
				}
			}
		}

		public partial struct TendMedOrdDvcDisID : IXmlSerializable
		{
			/// <summary>
			/// Key number, 0 when unset.
			/// </summary>
			private int m_val;
			
			public TendMedOrdDvcDisID(TendMedOrdDvcDisID p)
			{
				m_val = p.m_val;
			}
			
			internal TendMedOrdDvcDisID(int val)
			{
				m_val = val;
			}

			public TendMedOrdDvcDisID Copy()
			{
				return new TendMedOrdDvcDisID(this);
			}

			public XmlSchema GetSchema() { return null; }

			public void ReadXml(XmlReader reader)
			{
				// The element must contain only the number; nested markup or extra text makes the
				// parse fail.
				int x = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = x;			
			}

			public void WriteXml(XmlWriter writer)
			{
				writer.WriteString(m_val.ToString());
			}
			
			public static bool operator == (TendMedOrdDvcDisID a, TendMedOrdDvcDisID b)
			{
				return a.m_val.Equals(b.m_val);
			}
			
			public static bool operator != (TendMedOrdDvcDisID a, TendMedOrdDvcDisID b)
			{
				return ! (a == b);
			}

			public override bool Equals(System.Object obj)
			{
				if (obj is int)
					return m_val == (int) obj;
				if (obj is long)
					return m_val == (long) obj;

				return obj is TendMedOrdDvcDisID && m_val == ((TendMedOrdDvcDisID) obj).m_val;
			}

			public bool Equals(int p) 
			{
				if (p == null)
					return false;
			    return m_val == p;
			}
			
			public override int GetHashCode()
			{
				return (m_val.GetHashCode());
			}
			
			/// <summary>
			/// Invalid keys should have 0 as their key
			/// </summary>
			public bool Valid
			{
				get {
					// Valid does no lookup; a nonzero number that refers to no record still counts
					// as valid.
					return ! 0.Equals(m_val);
				}
			}
			
			/// <summary> Returns the string representation. </summary>
			public override string ToString()
			{
				return m_val.ToString();
			}
			
			/// <summary> Returns the integer value. </summary>
			public static implicit operator int(TendMedOrdDvcDisID p)
			{
				return p.m_val;
			}
			
			public int Value
			{
				get {
					return m_val;
				}
			}
		}

		public partial struct TendMedOrdDvcID : IXmlSerializable
		{
			/// <summary>
			/// Key number, 0 when unset.
			/// </summary>
			private int m_val;
			
			public TendMedOrdDvcID(TendMedOrdDvcID p)
			{
				m_val = p.m_val;
			}
			
			internal TendMedOrdDvcID(int val)
			{
				m_val = val;
			}

			public TendMedOrdDvcID Copy()
			{
				return new TendMedOrdDvcID(this);
			}

			public XmlSchema GetSchema() { return null; }

			public void ReadXml(XmlReader reader)
			{
				int x = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = x;			
			}

			public void WriteXml(XmlWriter writer)
			{
				writer.WriteString(m_val.ToString());
			}
			
			public static bool operator == (TendMedOrdDvcID a, TendMedOrdDvcID b)
			{
				return a.m_val.Equals(b.m_val);
			}
			
			public static bool operator != (TendMedOrdDvcID a, TendMedOrdDvcID b)
			{
				return ! (a == b);
			}

			public override bool Equals(System.Object obj)
			{
				if (obj is int)
					return m_val == (int) obj;
				// A long outside int range can never be equal, because widened m_val cannot reach
				// it.
				if (obj is long)
					return m_val == (long) obj;

				return obj is TendMedOrdDvcID && m_val == ((TendMedOrdDvcID) obj).m_val;
			}

			public bool Equals(int p) 
			{
				if (p == null)
					return false;
			    return m_val == p;
			}
			
			public override int GetHashCode()
			{
				return (m_val.GetHashCode());
			}
			
			/// <summary>
			/// Invalid keys should have 0 as their key
			/// </summary>
			public bool Valid
			{
				get {
					return ! 0.Equals(m_val);
				}
			}
			
			/// <summary> Returns the string representation. </summary>
			public override string ToString()
			{
				return m_val.ToString();
			}
			
			/// <summary> Returns the integer value. </summary>
			public static implicit operator int(TendMedOrdDvcID p)
			{
				// A key that has not been set converts to 0, so callers should test Valid first
				// when 0 matters.
				return p.m_val;
			}
			
			public int Value
			{
				get {
					return m_val;
				}
			}
		}

		public partial struct TendMedSubMenuLvlID : IXmlSerializable
		{
			/// <summary>
			/// Key number, 0 when unset.
			/// </summary>
			private int m_val;
			
			public TendMedSubMenuLvlID(TendMedSubMenuLvlID p)
			{
				m_val = p.m_val;
			}
			
			internal TendMedSubMenuLvlID(int val)
			{
				m_val = val;
			}

			public TendMedSubMenuLvlID Copy()
			{
				return new TendMedSubMenuLvlID(this);
			}

			public XmlSchema GetSchema() { return null; }

			public void ReadXml(XmlReader reader)
			{
				// Parses the element text as an int, accepting an optional sign and surrounding
				// spaces.
				int x = Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = x;			
			}

			public void WriteXml(XmlWriter writer)
			{
				writer.WriteString(m_val.ToString());
			}
			
			public static bool operator == (TendMedSubMenuLvlID a, TendMedSubMenuLvlID b)
			{
				return a.m_val.Equals(b.m_val);
			}
			
			public static bool operator != (TendMedSubMenuLvlID a, TendMedSubMenuLvlID b)
			{
				return ! (a == b);
			}

			public override bool Equals(System.Object obj)
			{
				if (obj is int)
					return m_val == (int) obj;
				if (obj is long)
					return m_val == (long) obj;

				return obj is TendMedSubMenuLvlID && m_val == ((TendMedSubMenuLvlID) obj).m_val;
			}

			public bool Equals(int p) 
			{
				if (p == null)
					return false;
			    return m_val == p;
			}
			
			public override int GetHashCode()
			{
				return (m_val.GetHashCode());
			}
			
			/// <summary>
			/// Invalid keys should have 0 as their key
			/// </summary>
			public bool Valid
			{
				get {
					// Uses int.Equals on the literal; both operands are int, so the result is a
					// plain numeric comparison with 0.
					return ! 0.Equals(m_val);
				}
			}
			
			/// <summary> Returns the string representation. </summary>
			public override string ToString()
			{
				return m_val.ToString();
			}
			
			/// <summary> Returns the integer value. </summary>
			public static implicit operator int(TendMedSubMenuLvlID p)
			{
				return p.m_val;
			}
			
			public int Value
			{
				get {
					// Read-only access; the struct exposes no setter, so only ReadXml changes the
					// number after construction.
					return m_val;
				}
			}
		}
	}
}
