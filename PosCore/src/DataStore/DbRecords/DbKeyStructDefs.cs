/*
 * Wraps each database key in its own value type around a single int or Int64 number, so a method
 * that takes one key type will not accept a different key type, while every key still converts
 * implicitly to its number. Every struct here follows one pattern: the wrapped number is the whole
 * state, zero marks an invalid key, and equality and hashing look only at that number.
 * IXmlSerializable writes the number as the bare text of the element the serializer opens and
 * parses it back on reading. Code outside the assembly can't choose a number directly because the
 * value constructors are internal, so it gets keys by copying, by XML reading, or by default
 * construction, which yields the invalid zero.
 */
using System;

namespace Elmetor.PosCore.DataStore.DbRecords
{
  //*******************************************************************
  public partial struct DbKey
  {
    public partial struct ServingPeriodID : System.Xml.Serialization.IXmlSerializable
    {
      /// <summary>
      /// Writes only the number's text into the element the XmlSerializer has already opened, so an
      /// ID holding 12 produces element text 12 with no child element, the same shape the ReadXml
      /// methods below parse.
      /// </summary>
      public void WriteXml( System.Xml.XmlWriter writer )
      {
          writer.WriteString(m_val.ToString());
      }

      /// <summary>
      /// Compares the wrapped numbers directly, so two default instances are equal to each other
      /// even though neither is Valid.
      /// </summary>
      public static bool operator == ( ServingPeriodID a, ServingPeriodID b ) { return a.m_val.Equals(b.m_val); }
      public static bool operator != ( ServingPeriodID a, ServingPeriodID b ) { return !(a == b); }
      /// <summary>
      /// Accepts a boxed int or long as well as another ServingPeriodID, so an ID holding 7 equals
      /// both (object)7 and (object)7L; any other boxed type gives false, including a short or a
      /// different key struct that holds the same number.
      /// </summary>
      public override bool Equals ( object obj )
      {
        if ( obj is int ) return (m_val == ((int)obj));
        if ( obj is long ) return (m_val == ((long)obj));
        return ( obj is ServingPeriodID ) && (m_val == ((ServingPeriodID)obj).m_val);
      }
      /// <summary>
      /// Overload that compares against a raw int without boxing it into the object overload.
      /// </summary>
      public bool Equals ( int p )
      {
        return ( m_val == p );
      }
      /// <summary>
      /// Hashes only the wrapped number, matching ==, so equal IDs fall into the same hash bucket
      /// and can serve as dictionary keys.
      /// </summary>
      public override int GetHashCode () { return m_val.GetHashCode(); }
      /// <summary>
      /// Only zero counts as invalid; a negative number still reports Valid as true.
      /// </summary>
      public bool Valid { get { return !0.Equals( m_val ); } }
      public override string ToString () { return m_val.ToString(); }
      /// <summary>
      /// Lets an ID be passed wherever an int is expected without reading Value; there is no
      /// conversion the other way, so an int never becomes an ID implicitly.
      /// </summary>
      public static implicit operator int ( ServingPeriodID p ) { return p.m_val; }
      public int Value { get { return m_val; } }
    } // ServingPeriodID
    /// <summary>
    /// Int-backed key with the same layout as the others; default(SlsItmzrID) and new SlsItmzrID()
    /// both hold 0 and so report Valid as false.
    /// </summary>
    public struct SlsItmzrID : System.Xml.Serialization.IXmlSerializable
    {
      int m_val; // if 0, then this instance is invalid

      /// <summary>
      /// Copy constructor; because this is a value type, plain assignment already gives the same
      /// independent copy, and Copy below simply calls this constructor.
      /// </summary>
      public SlsItmzrID ( SlsItmzrID p ) { m_val = p.m_val; }
      /// <summary>
      /// Internal, so only code in this assembly can wrap an arbitrary number; there is no range
      /// check, so 0 produces an invalid key and negative numbers are accepted.
      /// </summary>
      internal SlsItmzrID ( int val ) { m_val = val; }
      public SlsItmzrID Copy () { return new SlsItmzrID( this ); }
      /// <summary>
      /// Returns null, which leaves the serializer without a schema for this type and relying only
      /// on ReadXml and WriteXml.
      /// </summary>
      public System.Xml.Schema.XmlSchema GetSchema () { return null; }
      /// <summary>
      /// Reads the element's text as a string and moves the reader past its end tag. Empty or
      /// non-numeric text throws FormatException, and text outside the int range, such as
      /// 3000000000, throws OverflowException; in both cases m_val keeps its old value.
      /// </summary>
      public void ReadXml ( System.Xml.XmlReader reader )
      {
        int v = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
        // Being a struct, this assignment changes only the instance the caller holds, such as the
        // boxed copy the serializer fills in.
        m_val = v;
      }
      /// <summary>
      /// Round-trips with ReadXml: a value of 42 is written as the text 42 and parses back to 42.
      /// </summary>
      public void WriteXml ( System.Xml.XmlWriter writer )
      {
          writer.WriteString(m_val.ToString());
      }

      public static bool operator == ( SlsItmzrID a, SlsItmzrID b ) { return a.m_val.Equals(b.m_val); }
      public static bool operator != ( SlsItmzrID a, SlsItmzrID b ) { return !(a == b); }
      /// <summary>
      /// An int-typed object compares directly, a long-typed object compares after widening m_val
      /// to long, and anything else falls through to the type test.
      /// </summary>
      public override bool Equals ( object obj )
      {
        if ( obj is int ) return (m_val == ((int)obj));
        if ( obj is long ) return (m_val == ((long)obj));
        return ( obj is SlsItmzrID ) && (m_val == ((SlsItmzrID)obj).m_val);
      }
      public bool Equals ( int p )
      {
        return ( m_val == p );
      }
      public override int GetHashCode () { return m_val.GetHashCode(); }
      public bool Valid { get { return !0.Equals( m_val ); } }
      public override string ToString () { return m_val.ToString(); }
      public static implicit operator int ( SlsItmzrID p ) { return p.m_val; }
      public int Value { get { return m_val; } }
    } // SlsItmzrID
    /// <summary>
    /// Int-backed key following the shared pattern; its zero default is the only invalid value.
    /// </summary>
    public struct SluID : System.Xml.Serialization.IXmlSerializable
    {
      int m_val; // if 0, then this instance is invalid

      public SluID ( SluID p ) { m_val = p.m_val; }
      /// <summary>
      /// No validation happens here, so callers inside the assembly that need a valid key must pass
      /// a non-zero number.
      /// </summary>
      internal SluID ( int val ) { m_val = val; }
      public SluID Copy () { return new SluID( this ); }
      public System.Xml.Schema.XmlSchema GetSchema () { return null; }
      public void ReadXml ( System.Xml.XmlReader reader )
      {
        // The string is parsed with Convert.ToInt32, so leading or trailing whitespace in the
        // element text is tolerated, but a decimal point such as 5.0 throws FormatException.
        int v = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
        m_val = v;
      }
      public void WriteXml ( System.Xml.XmlWriter writer )
      {
          writer.WriteString(m_val.ToString());
      }

      public static bool operator == ( SluID a, SluID b ) { return a.m_val.Equals(b.m_val); }
      public static bool operator != ( SluID a, SluID b ) { return !(a == b); }
      public override bool Equals ( object obj )
      {
        // The int field is widened to long for this comparison, so a boxed 5L matches an ID of 5,
        // while a boxed long outside the int range never matches.
        if ( obj is int ) return (m_val == ((int)obj));
        if ( obj is long ) return (m_val == ((long)obj));
        return ( obj is SluID ) && (m_val == ((SluID)obj).m_val);
      }
      public bool Equals ( int p )
      {
        return ( m_val == p );
      }
      public override int GetHashCode () { return m_val.GetHashCode(); }
      /// <summary>
      /// Uses 0.Equals with an int argument, which binds to int.Equals(int) and so is a plain
      /// numeric test.
      /// </summary>
      public bool Valid { get { return !0.Equals( m_val ); } }
      public override string ToString () { return m_val.ToString(); }
      public static implicit operator int ( SluID p ) { return p.m_val; }
      public int Value { get { return m_val; } }
    } // SluID
    /// <summary>
    /// Int-backed key; equality, hashing, validity and XML handling all work as described for
    /// SlsItmzrID.
    /// </summary>
    public struct SrvPerTouchscrnID : System.Xml.Serialization.IXmlSerializable
    {
      int m_val; // if 0, then this instance is invalid

      public SrvPerTouchscrnID ( SrvPerTouchscrnID p ) { m_val = p.m_val; }
      internal SrvPerTouchscrnID ( int val ) { m_val = val; }
      /// <summary>
      /// Returns a new value equal to this one; later changes to either copy, such as a ReadXml
      /// call, do not affect the other.
      /// </summary>
      public SrvPerTouchscrnID Copy () { return new SrvPerTouchscrnID( this ); }
      public System.Xml.Schema.XmlSchema GetSchema () { return null; }
      public void ReadXml ( System.Xml.XmlReader reader )
      {
        int v = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
        m_val = v;
      }
      public void WriteXml ( System.Xml.XmlWriter writer )
      {
          // Writes no start or end tag; the serializer that calls this supplies the element.
          writer.WriteString(m_val.ToString());
      }

      public static bool operator == ( SrvPerTouchscrnID a, SrvPerTouchscrnID b ) { return a.m_val.Equals(b.m_val); }
      public static bool operator != ( SrvPerTouchscrnID a, SrvPerTouchscrnID b ) { return !(a == b); }
      public override bool Equals ( object obj )
      {
        if ( obj is int ) return (m_val == ((int)obj));
        if ( obj is long ) return (m_val == ((long)obj));
        return ( obj is SrvPerTouchscrnID ) && (m_val == ((SrvPerTouchscrnID)obj).m_val);
      }
      public bool Equals ( int p )
      {
        return ( m_val == p );
      }
      /// <summary>
      /// int.GetHashCode returns the number itself, so an ID of 9 hashes to 9.
      /// </summary>
      public override int GetHashCode () { return m_val.GetHashCode(); }
      public bool Valid { get { return !0.Equals( m_val ); } }
      public override string ToString () { return m_val.ToString(); }
      public static implicit operator int ( SrvPerTouchscrnID p ) { return p.m_val; }
      /// <summary>
      /// Gives the same number as the implicit conversion, for call sites that read it explicitly.
      /// </summary>
      public int Value { get { return m_val; } }
    } // SrvPerTouchscrnID
    
    /// <summary>
    /// Int64-backed variant of the pattern: the field, the value constructor, the Equals overload,
    /// Value and the implicit conversion all use Int64.
    /// </summary>
    public struct StoredValueCardDescID : System.Xml.Serialization.IXmlSerializable
    {
      Int64 m_val; // if 0, then this instance is invalid

      public StoredValueCardDescID ( StoredValueCardDescID p ) { m_val = p.m_val; }
      internal StoredValueCardDescID ( Int64 val ) { m_val = val; }
      public StoredValueCardDescID Copy () { return new StoredValueCardDescID( this ); }
      public System.Xml.Schema.XmlSchema GetSchema () { return null; }
      public void ReadXml ( System.Xml.XmlReader reader )
      {
        // Convert.ToInt64 accepts the full Int64 range, so text such as 5000000000, which would
        // overflow the int-backed keys, parses here.
        Int64 v = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
        m_val = v;
      }
      public void WriteXml ( System.Xml.XmlWriter writer )
      {
          writer.WriteString(m_val.ToString());
      }

      public static bool operator == ( StoredValueCardDescID a, StoredValueCardDescID b ) { return a.m_val.Equals(b.m_val); }
      public static bool operator != ( StoredValueCardDescID a, StoredValueCardDescID b ) { return !(a == b); }
      public override bool Equals ( object obj )
      {
        // A boxed int is widened before comparing, so an ID holding 7 equals both (object)7 and
        // (object)7L.
        if ( obj is int ) return (m_val == ((int)obj));
        if ( obj is long ) return (m_val == ((long)obj));
        return ( obj is StoredValueCardDescID ) && (m_val == ((StoredValueCardDescID)obj).m_val);
      }
      /// <summary>
      /// Takes Int64, so a call with an int argument binds here through widening rather than boxing
      /// into the object overload.
      /// </summary>
      public bool Equals ( Int64 p )
      {
        return ( m_val == p );
      }
      public override int GetHashCode () { return m_val.GetHashCode(); }
      /// <summary>
      /// 0L makes the call bind to long.Equals(long); a plain 0 would bind to int.Equals(object),
      /// which returns false for a boxed long and would make every key look Valid.
      /// </summary>
      public bool Valid { get { return !0L.Equals( m_val ); } }
      public override string ToString () { return m_val.ToString(); }
      /// <summary>
      /// Converts only to Int64, so storing the number in an int needs an explicit cast, which
      /// drops the high bits for values outside the int range.
      /// </summary>
      public static implicit operator Int64 ( StoredValueCardDescID p ) { return p.m_val; }
      public Int64 Value { get { return m_val; } }
    } // StoredValueCardDescID
    /// <summary>
    /// Int-backed key that is a separate type from the Int64-backed StoredValueCardDescID above, so
    /// neither can be passed where the other is expected.
    /// </summary>
    public struct StoredValueCardID : System.Xml.Serialization.IXmlSerializable
    {
      int m_val; // if 0, then this instance is invalid

      public StoredValueCardID ( StoredValueCardID p ) { m_val = p.m_val; }
      internal StoredValueCardID ( int val ) { m_val = val; }
      public StoredValueCardID Copy () { return new StoredValueCardID( this ); }
      public System.Xml.Schema.XmlSchema GetSchema () { return null; }
      public void ReadXml ( System.Xml.XmlReader reader )
      {
        // Text that fits an Int64 but not an int, such as 3000000000, throws OverflowException
        // here even though the Int64-backed keys would accept it.
        int v = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
        m_val = v;
      }
      public void WriteXml ( System.Xml.XmlWriter writer )
      {
          writer.WriteString(m_val.ToString());
      }

      public static bool operator == ( StoredValueCardID a, StoredValueCardID b ) { return a.m_val.Equals(b.m_val); }
      public static bool operator != ( StoredValueCardID a, StoredValueCardID b ) { return !(a == b); }
      public override bool Equals ( object obj )
      {
        if ( obj is int ) return (m_val == ((int)obj));
        if ( obj is long ) return (m_val == ((long)obj));
        return ( obj is StoredValueCardID ) && (m_val == ((StoredValueCardID)obj).m_val);
      }
      public bool Equals ( int p )
      {
        return ( m_val == p );
      }
      public override int GetHashCode () { return m_val.GetHashCode(); }
      /// <summary>
      /// A zero read from XML also makes the key invalid, so deserialized data can produce invalid
      /// keys.
      /// </summary>
      public bool Valid { get { return !0.Equals( m_val ); } }
      public override string ToString () { return m_val.ToString(); }
      public static implicit operator int ( StoredValueCardID p ) { return p.m_val; }
      public int Value { get { return m_val; } }
    } // StoredValueCardID
    /// <summary>
    /// Int64-backed key; the Int64 notes on StoredValueCardDescID apply unchanged.
    /// </summary>
    public struct StoredValueConfigID : System.Xml.Serialization.IXmlSerializable
    {
      Int64 m_val; // if 0, then this instance is invalid

      public StoredValueConfigID ( StoredValueConfigID p ) { m_val = p.m_val; }
      /// <summary>
      /// Takes Int64, so an int argument from inside the assembly widens implicitly.
      /// </summary>
      internal StoredValueConfigID ( Int64 val ) { m_val = val; }
      public StoredValueConfigID Copy () { return new StoredValueConfigID( this ); }
      public System.Xml.Schema.XmlSchema GetSchema () { return null; }
      public void ReadXml ( System.Xml.XmlReader reader )
      {
        Int64 v = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
        m_val = v;
      }
      public void WriteXml ( System.Xml.XmlWriter writer )
      {
          writer.WriteString(m_val.ToString());
      }

      public static bool operator == ( StoredValueConfigID a, StoredValueConfigID b ) { return a.m_val.Equals(b.m_val); }
      public static bool operator != ( StoredValueConfigID a, StoredValueConfigID b ) { return !(a == b); }
      public override bool Equals ( object obj )
      {
        // An int argument is widened to long here, matching the behaviour of the long branch below
        // it.
        if ( obj is int ) return (m_val == ((int)obj));
        if ( obj is long ) return (m_val == ((long)obj));
        return ( obj is StoredValueConfigID ) && (m_val == ((StoredValueConfigID)obj).m_val);
      }
      public bool Equals ( Int64 p )
      {
        return ( m_val == p );
      }
      public override int GetHashCode () { return m_val.GetHashCode(); }
      /// <summary>
      /// Zero is tested as a long; see StoredValueCardDescID.Valid for why 0L rather than 0.
      /// </summary>
      public bool Valid { get { return !0L.Equals( m_val ); } }
      public override string ToString () { return m_val.ToString(); }
      public static implicit operator Int64 ( StoredValueConfigID p ) { return p.m_val; }
      public Int64 Value { get { return m_val; } }
    } // StoredValueConfigID
    /// <summary>
    /// Int64-backed key; equality, hashing and validity work as for the other Int64 keys.
    /// </summary>
    public struct StringID : System.Xml.Serialization.IXmlSerializable
    {
      Int64 m_val; // if 0, then this instance is invalid

      public StringID ( StringID p ) { m_val = p.m_val; }
      internal StringID ( Int64 val ) { m_val = val; }
      public StringID Copy () { return new StringID( this ); }
      public System.Xml.Schema.XmlSchema GetSchema () { return null; }
      public void ReadXml ( System.Xml.XmlReader reader )
      {
        // Parses the whole text as one Int64; a number with group separators, such as 1,000,
        // throws FormatException.
        Int64 v = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
        m_val = v;
      }
      public void WriteXml ( System.Xml.XmlWriter writer )
      {
          writer.WriteString(m_val.ToString());
      }

      public static bool operator == ( StringID a, StringID b ) { return a.m_val.Equals(b.m_val); }
      public static bool operator != ( StringID a, StringID b ) { return !(a == b); }
      public override bool Equals ( object obj )
      {
        if ( obj is int ) return (m_val == ((int)obj));
        if ( obj is long ) return (m_val == ((long)obj));
        return ( obj is StringID ) && (m_val == ((StringID)obj).m_val);
      }
      public bool Equals ( Int64 p )
      {
        return ( m_val == p );
      }
      /// <summary>
      /// long.GetHashCode folds the high and low 32 bits together, so equal IDs always share a hash
      /// while different IDs may collide.
      /// </summary>
      public override int GetHashCode () { return m_val.GetHashCode(); }
      public bool Valid { get { return !0L.Equals( m_val ); } }
      public override string ToString () { return m_val.ToString(); }
      public static implicit operator Int64 ( StringID p ) { return p.m_val; }
      public Int64 Value { get { return m_val; } }
    } // StringID
    /// <summary>
    /// Int64-backed key with the same behaviour as StringID; the two are distinct types, so one
    /// cannot be passed where the other is expected.
    /// </summary>
    public struct StringNumberID : System.Xml.Serialization.IXmlSerializable
    {
      Int64 m_val; // if 0, then this instance is invalid

      public StringNumberID ( StringNumberID p ) { m_val = p.m_val; }
      internal StringNumberID ( Int64 val ) { m_val = val; }
      public StringNumberID Copy () { return new StringNumberID( this ); }
      public System.Xml.Schema.XmlSchema GetSchema () { return null; }
      public void ReadXml ( System.Xml.XmlReader reader )
      {
        // Reading replaces m_val entirely; no earlier state of the instance is kept.
        Int64 v = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
        m_val = v;
      }
      public void WriteXml ( System.Xml.XmlWriter writer )
      {
          writer.WriteString(m_val.ToString());
      }

      public static bool operator == ( StringNumberID a, StringNumberID b ) { return a.m_val.Equals(b.m_val); }
      public static bool operator != ( StringNumberID a, StringNumberID b ) { return !(a == b); }
      public override bool Equals ( object obj )
      {
        if ( obj is int ) return (m_val == ((int)obj));
        if ( obj is long ) return (m_val == ((long)obj));
        return ( obj is StringNumberID ) && (m_val == ((StringNumberID)obj).m_val);
      }
      public bool Equals ( Int64 p )
      {
        // Direct numeric comparison against a raw Int64, with no boxing.
        return ( m_val == p );
      }
      public override int GetHashCode () { return m_val.GetHashCode(); }
      public bool Valid { get { return !0L.Equals( m_val ); } }
      public override string ToString () { return m_val.ToString(); }
      public static implicit operator Int64 ( StringNumberID p ) { return p.m_val; }
      public Int64 Value { get { return m_val; } }
    } // StringNumberID
    /// <summary>
    /// Int-backed key following the shared pattern.
    /// </summary>
    public struct SubMenuLvlID : System.Xml.Serialization.IXmlSerializable
    {
      int m_val; // if 0, then this instance is invalid

      public SubMenuLvlID ( SubMenuLvlID p ) { m_val = p.m_val; }
      internal SubMenuLvlID ( int val ) { m_val = val; }
      public SubMenuLvlID Copy () { return new SubMenuLvlID( this ); }
      public System.Xml.Schema.XmlSchema GetSchema () { return null; }
      public void ReadXml ( System.Xml.XmlReader reader )
      {
        // A negative number in the text, such as -3, parses and gives a key that still reports
        // Valid as true.
        int v = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
        m_val = v;
      }
      public void WriteXml ( System.Xml.XmlWriter writer )
      {
          writer.WriteString(m_val.ToString());
      }

      public static bool operator == ( SubMenuLvlID a, SubMenuLvlID b ) { return a.m_val.Equals(b.m_val); }
      public static bool operator != ( SubMenuLvlID a, SubMenuLvlID b ) { return !(a == b); }
      public override bool Equals ( object obj )
      {
        // A boxed uint or short is neither int nor long, so it falls through to the type test and
        // gives false even when the number matches.
        if ( obj is int ) return (m_val == ((int)obj));
        if ( obj is long ) return (m_val == ((long)obj));
        return ( obj is SubMenuLvlID ) && (m_val == ((SubMenuLvlID)obj).m_val);
      }
      public bool Equals ( int p )
      {
        return ( m_val == p );
      }
      public override int GetHashCode () { return m_val.GetHashCode(); }
      public bool Valid { get { return !0.Equals( m_val ); } }
      public override string ToString () { return m_val.ToString(); }
      /// <summary>
      /// Because the conversion is implicit, a comparison such as id == 4 compiles and compares the
      /// numbers as ints.
      /// </summary>
      public static implicit operator int ( SubMenuLvlID p ) { return p.m_val; }
      public int Value { get { return m_val; } }
    } // SubMenuLvlID
    /// <summary>
    /// Int64-backed key; see StoredValueCardDescID for how the Int64 members differ from the int
    /// ones.
    /// </summary>
    public struct SvcChgDtlID : System.Xml.Serialization.IXmlSerializable
    {
      Int64 m_val; // if 0, then this instance is invalid

      public SvcChgDtlID ( SvcChgDtlID p ) { m_val = p.m_val; }
      internal SvcChgDtlID ( Int64 val ) { m_val = val; }
      public SvcChgDtlID Copy () { return new SvcChgDtlID( this ); }
      public System.Xml.Schema.XmlSchema GetSchema () { return null; }
      public void ReadXml ( System.Xml.XmlReader reader )
      {
        // Convert.ToInt64 on the string that ReadElementContentAs returns; any parse failure
        // leaves m_val unchanged.
        Int64 v = Convert.ToInt64(reader.ReadElementContentAs(typeof(String), null));
        m_val = v;
      }
      public void WriteXml ( System.Xml.XmlWriter writer )
      {
          writer.WriteString(m_val.ToString());
      }

      public static bool operator == ( SvcChgDtlID a, SvcChgDtlID b ) { return a.m_val.Equals(b.m_val); }
      public static bool operator != ( SvcChgDtlID a, SvcChgDtlID b ) { return !(a == b); }
      public override bool Equals ( object obj )
      {
        if ( obj is int ) return (m_val == ((int)obj));
        if ( obj is long ) return (m_val == ((long)obj));
        return ( obj is SvcChgDtlID ) && (m_val == ((SvcChgDtlID)obj).m_val);
      }
      public bool Equals ( Int64 p )
      {
        return ( m_val == p );
      }
      public override int GetHashCode () { return m_val.GetHashCode(); }
      /// <summary>
      /// Only zero is invalid; Int64.MinValue and other negative numbers report Valid as true.
      /// </summary>
      public bool Valid { get { return !0L.Equals( m_val ); } }
      public override string ToString () { return m_val.ToString(); }
      public static implicit operator Int64 ( SvcChgDtlID p ) { return p.m_val; }
      public Int64 Value { get { return m_val; } }
    } // SvcChgDtlID
    /// <summary>
    /// Int-backed key following the shared pattern.
    /// </summary>
    public struct SvcChgID : System.Xml.Serialization.IXmlSerializable
    {
      int m_val; // if 0, then this instance is invalid

      public SvcChgID ( SvcChgID p ) { m_val = p.m_val; }
      internal SvcChgID ( int val ) { m_val = val; }
      public SvcChgID Copy () { return new SvcChgID( this ); }
      public System.Xml.Schema.XmlSchema GetSchema () { return null; }
      public void ReadXml ( System.Xml.XmlReader reader )
      {
        // The int parse rejects values that would need an Int64, keeping the key inside its
        // field's range.
        int v = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
        m_val = v;
      }
      public void WriteXml ( System.Xml.XmlWriter writer )
      {
          writer.WriteString(m_val.ToString());
      }

      /// <summary>
      /// Compares only the numbers, so equality needs no reference to any database row.
      /// </summary>
      public static bool operator == ( SvcChgID a, SvcChgID b ) { return a.m_val.Equals(b.m_val); }
      public static bool operator != ( SvcChgID a, SvcChgID b ) { return !(a == b); }
      public override bool Equals ( object obj )
      {
        if ( obj is int ) return (m_val == ((int)obj));
        if ( obj is long ) return (m_val == ((long)obj));
        return ( obj is SvcChgID ) && (m_val == ((SvcChgID)obj).m_val);
      }
      public bool Equals ( int p )
      {
        return ( m_val == p );
      }
      public override int GetHashCode () { return m_val.GetHashCode(); }
      public bool Valid { get { return !0.Equals( m_val ); } }
      public override string ToString () { return m_val.ToString(); }
      public static implicit operator int ( SvcChgID p ) { return p.m_val; }
      public int Value { get { return m_val; } }
    } // SvcChgID
    /// <summary>
    /// Int-backed key following the shared pattern.
    /// </summary>
    public struct SvcChgItmzrID : System.Xml.Serialization.IXmlSerializable
    {
      int m_val; // if 0, then this instance is invalid

      public SvcChgItmzrID ( SvcChgItmzrID p ) { m_val = p.m_val; }
      /// <summary>
      /// Wraps the number as given; ==, Equals and GetHashCode then depend only on that number.
      /// </summary>
      internal SvcChgItmzrID ( int val ) { m_val = val; }
      public SvcChgItmzrID Copy () { return new SvcChgItmzrID( this ); }
      public System.Xml.Schema.XmlSchema GetSchema () { return null; }
      public void ReadXml ( System.Xml.XmlReader reader )
      {
        int v = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
        m_val = v;
      }
      public void WriteXml ( System.Xml.XmlWriter writer )
      {
          writer.WriteString(m_val.ToString());
      }

      public static bool operator == ( SvcChgItmzrID a, SvcChgItmzrID b ) { return a.m_val.Equals(b.m_val); }
      public static bool operator != ( SvcChgItmzrID a, SvcChgItmzrID b ) { return !(a == b); }
      public override bool Equals ( object obj )
      {
        if ( obj is int ) return (m_val == ((int)obj));
        if ( obj is long ) return (m_val == ((long)obj));
        // The type test rejects boxed keys of any other struct, even one holding the same number,
        // so different key kinds never compare equal through this overload.
        return ( obj is SvcChgItmzrID ) && (m_val == ((SvcChgItmzrID)obj).m_val);
      }
      public bool Equals ( int p )
      {
        return ( m_val == p );
      }
      public override int GetHashCode () { return m_val.GetHashCode(); }
      public bool Valid { get { return !0.Equals( m_val ); } }
      public override string ToString () { return m_val.ToString(); }
      public static implicit operator int ( SvcChgItmzrID p ) { return p.m_val; }
      public int Value { get { return m_val; } }
    } // SvcChgItmzrID
    /// <summary>
    /// Int-backed key following the shared pattern.
    /// </summary>
    public struct SvcChgItmzrSvcChgID : System.Xml.Serialization.IXmlSerializable
    {
      int m_val; // if 0, then this instance is invalid

      public SvcChgItmzrSvcChgID ( SvcChgItmzrSvcChgID p ) { m_val = p.m_val; }
      internal SvcChgItmzrSvcChgID ( int val ) { m_val = val; }
      public SvcChgItmzrSvcChgID Copy () { return new SvcChgItmzrSvcChgID( this ); }
      public System.Xml.Schema.XmlSchema GetSchema () { return null; }
      public void ReadXml ( System.Xml.XmlReader reader )
      {
        int v = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
        // Until ReadXml finishes parsing, the instance keeps whatever number it held before.
        m_val = v;
      }
      public void WriteXml ( System.Xml.XmlWriter writer )
      {
          writer.WriteString(m_val.ToString());
      }

      public static bool operator == ( SvcChgItmzrSvcChgID a, SvcChgItmzrSvcChgID b ) { return a.m_val.Equals(b.m_val); }
      public static bool operator != ( SvcChgItmzrSvcChgID a, SvcChgItmzrSvcChgID b ) { return !(a == b); }
      public override bool Equals ( object obj )
      {
        if ( obj is int ) return (m_val == ((int)obj));
        if ( obj is long ) return (m_val == ((long)obj));
        return ( obj is SvcChgItmzrSvcChgID ) && (m_val == ((SvcChgItmzrSvcChgID)obj).m_val);
      }
      public bool Equals ( int p )
      {
        return ( m_val == p );
      }
      /// <summary>
      /// Consistent with the Equals overloads for another key of the same type; a raw int that
      /// Equals accepts also hashes the same, since int.GetHashCode returns the number itself.
      /// </summary>
      public override int GetHashCode () { return m_val.GetHashCode(); }
      public bool Valid { get { return !0.Equals( m_val ); } }
      public override string ToString () { return m_val.ToString(); }
      public static implicit operator int ( SvcChgItmzrSvcChgID p ) { return p.m_val; }
      public int Value { get { return m_val; } }
    } // SvcChgItmzrSvcChgID
    /// <summary>
    /// Int-backed key following the shared pattern.
    /// </summary>
    public struct SvcChgMainMenuLvlID : System.Xml.Serialization.IXmlSerializable
    {
      int m_val; // if 0, then this instance is invalid

      public SvcChgMainMenuLvlID ( SvcChgMainMenuLvlID p ) { m_val = p.m_val; }
      internal SvcChgMainMenuLvlID ( int val ) { m_val = val; }
      public SvcChgMainMenuLvlID Copy () { return new SvcChgMainMenuLvlID( this ); }
      public System.Xml.Schema.XmlSchema GetSchema () { return null; }
      public void ReadXml ( System.Xml.XmlReader reader )
      {
        // Whitespace around the digits is tolerated by the parse; a sign other than a leading
        // minus or plus is not.
        int v = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
        m_val = v;
      }
      public void WriteXml ( System.Xml.XmlWriter writer )
      {
          writer.WriteString(m_val.ToString());
      }

      public static bool operator == ( SvcChgMainMenuLvlID a, SvcChgMainMenuLvlID b ) { return a.m_val.Equals(b.m_val); }
      public static bool operator != ( SvcChgMainMenuLvlID a, SvcChgMainMenuLvlID b ) { return !(a == b); }
      public override bool Equals ( object obj )
      {
        if ( obj is int ) return (m_val == ((int)obj));
        if ( obj is long ) return (m_val == ((long)obj));
        return ( obj is SvcChgMainMenuLvlID ) && (m_val == ((SvcChgMainMenuLvlID)obj).m_val);
      }
      public bool Equals ( int p )
      {
        return ( m_val == p );
      }
      public override int GetHashCode () { return m_val.GetHashCode(); }
      /// <summary>
      /// A default-constructed instance holds 0 here and so is not Valid.
      /// </summary>
      public bool Valid { get { return !0.Equals( m_val ); } }
      public override string ToString () { return m_val.ToString(); }
      public static implicit operator int ( SvcChgMainMenuLvlID p ) { return p.m_val; }
      public int Value { get { return m_val; } }
    } // SvcChgMainMenuLvlID
    /// <summary>
    /// Int-backed key following the shared pattern.
    /// </summary>
    public struct SvcChgOrdDvcID : System.Xml.Serialization.IXmlSerializable
    {
      int m_val; // if 0, then this instance is invalid

      public SvcChgOrdDvcID ( SvcChgOrdDvcID p ) { m_val = p.m_val; }
      /// <summary>
      /// Internal constructor; outside the assembly the only ways to set the number are ReadXml and
      /// copying an existing key.
      /// </summary>
      internal SvcChgOrdDvcID ( int val ) { m_val = val; }
      public SvcChgOrdDvcID Copy () { return new SvcChgOrdDvcID( this ); }
      public System.Xml.Schema.XmlSchema GetSchema () { return null; }
      public void ReadXml ( System.Xml.XmlReader reader )
      {
        int v = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
        m_val = v;
      }
      public void WriteXml ( System.Xml.XmlWriter writer )
      {
          writer.WriteString(m_val.ToString());
      }

      public static bool operator == ( SvcChgOrdDvcID a, SvcChgOrdDvcID b ) { return a.m_val.Equals(b.m_val); }
      public static bool operator != ( SvcChgOrdDvcID a, SvcChgOrdDvcID b ) { return !(a == b); }
      public override bool Equals ( object obj )
      {
        if ( obj is int ) return (m_val == ((int)obj));
        if ( obj is long ) return (m_val == ((long)obj));
        // The type test and the unboxing cast run only after the int and long tests have failed.
        return ( obj is SvcChgOrdDvcID ) && (m_val == ((SvcChgOrdDvcID)obj).m_val);
      }
      public bool Equals ( int p )
      {
        return ( m_val == p );
      }
      public override int GetHashCode () { return m_val.GetHashCode(); }
      public bool Valid { get { return !0.Equals( m_val ); } }
      public override string ToString () { return m_val.ToString(); }
      /// <summary>
      /// Also allows implicit use where a long or double is expected, since a standard widening
      /// conversion can follow this one.
      /// </summary>
      public static implicit operator int ( SvcChgOrdDvcID p ) { return p.m_val; }
      public int Value { get { return m_val; } }
    } // SvcChgOrdDvcID
    /// <summary>
    /// Int-backed key following the shared pattern.
    /// </summary>
    public struct SvcChgSubMenuLvlID : System.Xml.Serialization.IXmlSerializable
    {
      int m_val; // if 0, then this instance is invalid

      public SvcChgSubMenuLvlID ( SvcChgSubMenuLvlID p ) { m_val = p.m_val; }
      internal SvcChgSubMenuLvlID ( int val ) { m_val = val; }
      public SvcChgSubMenuLvlID Copy () { return new SvcChgSubMenuLvlID( this ); }
      public System.Xml.Schema.XmlSchema GetSchema () { return null; }
      public void ReadXml ( System.Xml.XmlReader reader )
      {
        // Same parse and failure behaviour as the other int-backed ReadXml methods.
        int v = Convert.ToInt32(reader.ReadElementContentAs(typeof(String), null));
        m_val = v;
      }
      public void WriteXml ( System.Xml.XmlWriter writer )
      {
          writer.WriteString(m_val.ToString());
      }

      public static bool operator == ( SvcChgSubMenuLvlID a, SvcChgSubMenuLvlID b ) { return a.m_val.Equals(b.m_val); }
      public static bool operator != ( SvcChgSubMenuLvlID a, SvcChgSubMenuLvlID b ) { return !(a == b); }
      public override bool Equals ( object obj )
      {
        if ( obj is int ) return (m_val == ((int)obj));
        if ( obj is long ) return (m_val == ((long)obj));
        return ( obj is SvcChgSubMenuLvlID ) && (m_val == ((SvcChgSubMenuLvlID)obj).m_val);
      }
      public bool Equals ( int p )
      {
        return ( m_val == p );
      }
      public override int GetHashCode () { return m_val.GetHashCode(); }
      /// <summary>
      /// Callers can test Valid instead of comparing Value with zero themselves.
      /// </summary>
      public bool Valid { get { return !0.Equals( m_val ); } }
      public override string ToString () { return m_val.ToString(); }
      public static implicit operator int ( SvcChgSubMenuLvlID p ) { return p.m_val; }
      public int Value { get { return m_val; } }
    } // SvcChgSubMenuLvlID
    public partial struct SystemTemplateID : System.Xml.Serialization.IXmlSerializable
    {
      /// <summary>
      /// Key number for this partial struct, following the same zero-is-invalid rule as the full
      /// structs above.
      /// </summary>
      int m_val; // if 0, then this instance is invalid

      /// <summary>
      /// Copy constructor matching the other keys; plain assignment gives the same result.
      /// </summary>
      public SystemTemplateID ( SystemTemplateID p ) { m_val = p.m_val; }
      /// <summary>
      /// Internal value constructor with no range check; 0 yields an invalid key.
      /// </summary>
      internal SystemTemplateID ( int val ) { m_val = val; }
    } // SystemTemplateID
  } // struct DbKey

} // Elmetor.PosCore.DataStore.DbRecords
