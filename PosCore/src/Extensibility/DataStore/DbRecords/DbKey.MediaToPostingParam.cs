namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
	///-----------------------------------------------------------------------------
	public partial class DbKey
	{
		///-------------------------------------------------------------------------
		/// ID associated with the entity MediaData within the DB.
		public class MediaDataID : BaseDbKey<int>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public MediaDataID() {}
			///  Copy constructor.
			public MediaDataID(MediaDataID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal MediaDataID(int val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public MediaDataID Copy() { return new MediaDataID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Reads the key from an element whose only content is a decimal number. For example,
			/// an element holding 42 gives 42. The reader must be on the element's start tag, and
			/// afterwards it is past the end tag, so the caller must not read that end tag again.
			/// An element with child elements makes the read fail.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Empty text or text that is not a whole number, such as "4.2", throws
				// FormatException. A number outside the int range, such as "3000000000", throws
				// OverflowException. Whitespace around the digits is accepted, and parsing uses
				// the current culture, just as WriteXml does.
				int nTmp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = new MediaDataID( nTmp );
			}
			/// <summary>
			/// Writes only the number as text and opens no element of its own, because the caller
			/// opens and closes the element around it. A key of 42 becomes the text 42. A negative
			/// key uses the current culture's minus sign, so reading it back should happen under
			/// the same culture.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
		}
		///-------------------------------------------------------------------------
		/// ID associated with the entity Media within the DB.
		public class MediaID : BaseDbKey<int>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public MediaID() {}
			///  Copy constructor.
			public MediaID(MediaID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal MediaID(int val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public MediaID Copy() { return new MediaID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MediaDataID: the element holds only the number, and the reader
			/// ends up past the end tag.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Text outside the int range or not a whole number throws instead of producing a
				// key.
				int nTmp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = new MediaID( nTmp );
			}
			/// <summary>
			/// Writes the bare number into the element the caller opened.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
		}
		///-------------------------------------------------------------------------
		/// ID associated with the entity MenuItemClass within the DB.
		public class MenuItemClassID : BaseDbKey<int>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public MenuItemClassID() {}
			///  Copy constructor.
			public MenuItemClassID(MenuItemClassID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal MenuItemClassID(int val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public MenuItemClassID Copy() { return new MenuItemClassID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MediaDataID, so nested elements inside the key's element make
			/// the read fail.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// "2147483647" is the largest text accepted, and anything larger throws
				// OverflowException.
				int nTmp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = new MenuItemClassID( nTmp );
			}
			/// <summary>
			/// Writes the bare number, and ReadXml must be able to parse it back under the same
			/// culture.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
		}

		///-------------------------------------------------------------------------
		/// ID associated with the entity MenuItemComponent within the DB.
		public class MenuItemComponentID : BaseDbKey<long>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public MenuItemComponentID() {}
			///  Copy constructor.
			public MenuItemComponentID(MenuItemComponentID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal MenuItemComponentID(long val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public MenuItemComponentID Copy() { return new MenuItemComponentID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Reads a long key. The element holds only the number, and the reader ends past the
			/// end tag.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// This key uses the long range, so "3000000000" parses here, whereas it overflows
				// in the int keys. Text beyond 9223372036854775807 still throws OverflowException,
				// and empty or non-numeric text throws FormatException.
				long nTmp = System.Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
				m_val = new MenuItemComponentID( nTmp );
			}
			/// <summary>
			/// Writes the bare digits of the long value into the caller's element.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
		}
		///-------------------------------------------------------------------------
		/// ID associated with the entity MenuItemDefaultCond within the DB.
		public class MenuItemDefaultCondID : BaseDbKey<long>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public MenuItemDefaultCondID() {}
			///  Copy constructor.
			public MenuItemDefaultCondID(MenuItemDefaultCondID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal MenuItemDefaultCondID(long val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public MenuItemDefaultCondID Copy() { return new MenuItemDefaultCondID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MenuItemComponentID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Long range. Empty, fractional or out-of-range text throws.
				long nTmp = System.Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
				m_val = new MenuItemDefaultCondID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
		}

		///-------------------------------------------------------------------------
		/// ID associated with the entity MenuItemDef within the DB.
		public class MenuItemDefID : BaseDbKey<long>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public MenuItemDefID() {}
			///  Copy constructor.
			public MenuItemDefID(MenuItemDefID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal MenuItemDefID(long val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public MenuItemDefID Copy() { return new MenuItemDefID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MenuItemComponentID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Long range. Empty, fractional or out-of-range text throws.
				long nTmp = System.Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
				m_val = new MenuItemDefID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
			/// <summary>
			/// This is the public way to build the key from a raw number, since the typed
			/// constructor is internal and can only be called inside this assembly. Any long is
			/// accepted, including 0 and negative values, because nothing checks the range.
			/// </summary>
			public static MenuItemDefID FromValue( long val ) { return new MenuItemDefID(val); }
		}
		///-------------------------------------------------------------------------
		/// ID associated with the entity MenuItemDtl within the DB.
		public class MenuItemDtlID : BaseDbKey<long>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public MenuItemDtlID() {}
			///  Copy constructor.
			public MenuItemDtlID(MenuItemDtlID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal MenuItemDtlID(long val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public MenuItemDtlID Copy() { return new MenuItemDtlID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MenuItemComponentID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Long range. Empty, fractional or out-of-range text throws.
				long nTmp = System.Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
				m_val = new MenuItemDtlID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
			/// <summary>
			/// Public factory over the internal typed constructor. It applies no range check.
			/// </summary>
			public static MenuItemDtlID FromValue( long val ) { return new MenuItemDtlID(val); }
		}
		///-------------------------------------------------------------------------
		/// ID associated with the entity MenuItemGroupDetail within the DB.
		public class MenuItemGroupDetailID : BaseDbKey<int>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public MenuItemGroupDetailID() {}
			///  Copy constructor.
			public MenuItemGroupDetailID(MenuItemGroupDetailID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal MenuItemGroupDetailID(int val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public MenuItemGroupDetailID Copy() { return new MenuItemGroupDetailID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MediaDataID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Int range. Text above 2147483647 throws OverflowException.
				int nTmp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = new MenuItemGroupDetailID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
		}
		///-------------------------------------------------------------------------
		/// ID associated with the entity MenuItemGroup within the DB.
		public class MenuItemGroupID : BaseDbKey<int>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public MenuItemGroupID() {}
			///  Copy constructor.
			public MenuItemGroupID(MenuItemGroupID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal MenuItemGroupID(int val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public MenuItemGroupID Copy() { return new MenuItemGroupID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MediaDataID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Int range. Empty, fractional or out-of-range text throws.
				int nTmp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = new MenuItemGroupID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
		}
		///-------------------------------------------------------------------------
		/// ID associated with the entity MenuItemMasterGroup within the DB.
		public class MenuItemMasterGroupID : BaseDbKey<long>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public MenuItemMasterGroupID() {}
			///  Copy constructor.
			public MenuItemMasterGroupID(MenuItemMasterGroupID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal MenuItemMasterGroupID(long val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public MenuItemMasterGroupID Copy() { return new MenuItemMasterGroupID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MenuItemComponentID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Long range, so this key accepts values that would overflow the int keys.
				long nTmp = System.Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
				m_val = new MenuItemMasterGroupID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
		}
		///-------------------------------------------------------------------------
		/// ID associated with the entity MenuItemMaster within the DB.
		public class MenuItemMasterID : BaseDbKey<int>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public MenuItemMasterID() {}
			///  Copy constructor.
			public MenuItemMasterID(MenuItemMasterID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal MenuItemMasterID(int val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public MenuItemMasterID Copy() { return new MenuItemMasterID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MediaDataID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Int range. Empty, fractional or out-of-range text throws.
				int nTmp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = new MenuItemMasterID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
			/// <summary>
			/// Public factory over the internal typed constructor. It takes an int, so callers
			/// holding a long must narrow it first.
			/// </summary>
			public static MenuItemMasterID FromValue( int val ) { return new MenuItemMasterID(val); }
		}
		///-------------------------------------------------------------------------
		/// ID associated with the entity MenuItemMenuLevelEntry within the DB.
		public class MenuItemMenuLevelEntryID : BaseDbKey<long>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public MenuItemMenuLevelEntryID() {}
			///  Copy constructor.
			public MenuItemMenuLevelEntryID(MenuItemMenuLevelEntryID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal MenuItemMenuLevelEntryID(long val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public MenuItemMenuLevelEntryID Copy() { return new MenuItemMenuLevelEntryID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MenuItemComponentID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Long range. Empty, fractional or out-of-range text throws.
				long nTmp = System.Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
				m_val = new MenuItemMenuLevelEntryID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
		}
		///-------------------------------------------------------------------------
		/// ID associated with the entity MenuItemPrice within the DB.
		public class MenuItemPriceID : BaseDbKey<long>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public MenuItemPriceID() {}
			///  Copy constructor.
			public MenuItemPriceID(MenuItemPriceID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal MenuItemPriceID(long val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public MenuItemPriceID Copy() { return new MenuItemPriceID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MenuItemComponentID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Long range. Empty, fractional or out-of-range text throws.
				long nTmp = System.Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
				m_val = new MenuItemPriceID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
			/// <summary>
			/// Public factory over the internal typed constructor. Any long is accepted.
			/// </summary>
			public static MenuItemPriceID FromValue( long val ) { return new MenuItemPriceID(val); }
		}
		///-------------------------------------------------------------------------
		/// ID associated with the entity MenuLevelEntry within the DB.
		public class MenuLevelEntryID : BaseDbKey<int>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public MenuLevelEntryID() {}
			///  Copy constructor.
			public MenuLevelEntryID(MenuLevelEntryID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal MenuLevelEntryID(int val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public MenuLevelEntryID Copy() { return new MenuLevelEntryID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MediaDataID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Int range. Empty, fractional or out-of-range text throws.
				int nTmp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = new MenuLevelEntryID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
		}
		///-------------------------------------------------------------------------
		/// ID associated with the entity MenuLevel within the DB.
		public class MenuLevelID : BaseDbKey<long>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public MenuLevelID() {}
			///  Copy constructor.
			public MenuLevelID(MenuLevelID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal MenuLevelID(long val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public MenuLevelID Copy() { return new MenuLevelID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MenuItemComponentID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Long range. Empty, fractional or out-of-range text throws.
				long nTmp = System.Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
				m_val = new MenuLevelID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
		}
		///-------------------------------------------------------------------------
		/// ID associated with the entity MerchantConfig within the DB.
		public class MerchantConfigID : BaseDbKey<int>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public MerchantConfigID() {}
			///  Copy constructor.
			public MerchantConfigID(MerchantConfigID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal MerchantConfigID(int val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public MerchantConfigID Copy() { return new MerchantConfigID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MediaDataID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Int range. Empty, fractional or out-of-range text throws.
				int nTmp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = new MerchantConfigID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
		}
		///-------------------------------------------------------------------------
		/// ID associated with the entity NetvupointConfig within the DB.
		public class NetvupointConfigId : BaseDbKey<int>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public NetvupointConfigId() {}
			///  Copy constructor.
			public NetvupointConfigId(NetvupointConfigId p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal NetvupointConfigId(int val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public NetvupointConfigId Copy() { return new NetvupointConfigId( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MediaDataID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Int range. Empty, fractional or out-of-range text throws.
				int nTmp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = new NetvupointConfigId( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
		}
		///-------------------------------------------------------------------------
		/// ID associated with the entity Nlu within the DB.
		public class NluID : BaseDbKey<int>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public NluID() {}
			///  Copy constructor.
			public NluID(NluID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal NluID(int val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public NluID Copy() { return new NluID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MediaDataID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Int range. Empty, fractional or out-of-range text throws.
				int nTmp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = new NluID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
		}
		///-------------------------------------------------------------------------
		/// ID associated with the entity Operator within the DB.
		public class OperatorID : BaseDbKey<long>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public OperatorID() {}
			///  Copy constructor.
			public OperatorID(OperatorID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal OperatorID(long val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public OperatorID Copy() { return new OperatorID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MenuItemComponentID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Long range. Empty, fractional or out-of-range text throws.
				long nTmp = System.Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
				m_val = new OperatorID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
			/// <summary>
			/// Public factory over the internal typed constructor. Any long is accepted, with no
			/// range check.
			/// </summary>
			public static OperatorID FromValue( long val ) { return new OperatorID(val); }
		}

		///-------------------------------------------------------------------------
		/// ID associated with the entity OperTouchscrn within the DB.
		public class OperTouchscrnID : BaseDbKey<long>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public OperTouchscrnID() {}
			///  Copy constructor.
			public OperTouchscrnID(OperTouchscrnID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal OperTouchscrnID(long val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public OperTouchscrnID Copy() { return new OperTouchscrnID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MenuItemComponentID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Long range. Empty, fractional or out-of-range text throws.
				long nTmp = System.Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
				m_val = new OperTouchscrnID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
		}
		///-------------------------------------------------------------------------
		/// ID associated with the entity OrderDevice within the DB.
		public class OrderDeviceID : BaseDbKey<int>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public OrderDeviceID() {}
			///  Copy constructor.
			public OrderDeviceID(OrderDeviceID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal OrderDeviceID(int val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public OrderDeviceID Copy() { return new OrderDeviceID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MediaDataID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Int range. Empty, fractional or out-of-range text throws.
				int nTmp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = new OrderDeviceID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
		}

		///-------------------------------------------------------------------------
		/// ID associated with the entity OrderMethodSetting within the DB.
		public class OrderMethodSettingID : BaseDbKey<long>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public OrderMethodSettingID() {}
			///  Copy constructor.
			public OrderMethodSettingID(OrderMethodSettingID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal OrderMethodSettingID(long val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public OrderMethodSettingID Copy() { return new OrderMethodSettingID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MenuItemComponentID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Long range. Empty, fractional or out-of-range text throws.
				long nTmp = System.Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
				m_val = new OrderMethodSettingID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
		}

		///-------------------------------------------------------------------------
		/// ID associated with the entity OrdType within the DB.
		public class OrdTypeID : BaseDbKey<int>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public OrdTypeID() {}
			///  Copy constructor.
			public OrdTypeID(OrdTypeID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal OrdTypeID(int val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public OrdTypeID Copy() { return new OrdTypeID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MediaDataID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Int range. Empty, fractional or out-of-range text throws.
				int nTmp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = new OrdTypeID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
			/// <summary>
			/// Public factory over the internal typed constructor. It takes an int and applies no
			/// range check.
			/// </summary>
			public static OrdTypeID FromValue( int val ) { return new OrdTypeID(val); }
		}
		///-------------------------------------------------------------------------
		/// ID associated with the entity OrdTypParam within the DB.
		public class OrdTypParamID : BaseDbKey<int>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public OrdTypParamID() {}
			///  Copy constructor.
			public OrdTypParamID(OrdTypParamID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal OrdTypParamID(int val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public OrdTypParamID Copy() { return new OrdTypParamID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MediaDataID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Int range. Empty, fractional or out-of-range text throws.
				int nTmp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = new OrdTypParamID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
		}

		///-------------------------------------------------------------------------
		/// ID associated with the entity PageAssignment within the DB.
		public class PageAssignmentID : BaseDbKey<int>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public PageAssignmentID() {}
			///  Copy constructor.
			public PageAssignmentID(PageAssignmentID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal PageAssignmentID(int val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public PageAssignmentID Copy() { return new PageAssignmentID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MediaDataID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Int range. Empty, fractional or out-of-range text throws.
				int nTmp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = new PageAssignmentID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
		}
		///-------------------------------------------------------------------------
		/// ID associated with the entity PageContentArea within the DB.
		public class PageContentAreaID : BaseDbKey<int>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public PageContentAreaID() {}
			///  Copy constructor.
			public PageContentAreaID(PageContentAreaID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal PageContentAreaID(int val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public PageContentAreaID Copy() { return new PageContentAreaID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MediaDataID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Int range. Empty, fractional or out-of-range text throws.
				int nTmp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = new PageContentAreaID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
		}
		///-------------------------------------------------------------------------
		/// ID associated with the entity Page within the DB.
		public class PageID : BaseDbKey<int>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public PageID() {}
			///  Copy constructor.
			public PageID(PageID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal PageID(int val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public PageID Copy() { return new PageID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MediaDataID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Int range. Empty, fractional or out-of-range text throws.
				int nTmp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = new PageID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
		}
		///-------------------------------------------------------------------------
		/// ID associated with the entity PageTemplate within the DB.
		public class PageTemplateID : BaseDbKey<int>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public PageTemplateID() {}
			///  Copy constructor.
			public PageTemplateID(PageTemplateID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal PageTemplateID(int val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public PageTemplateID Copy() { return new PageTemplateID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MediaDataID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Int range. Empty, fractional or out-of-range text throws.
				int nTmp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = new PageTemplateID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
		}
		///-------------------------------------------------------------------------
		/// ID associated with the entity PayRate within the DB.
		public class PayRateID : BaseDbKey<long>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public PayRateID() {}
			///  Copy constructor.
			public PayRateID(PayRateID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal PayRateID(long val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public PayRateID Copy() { return new PayRateID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MenuItemComponentID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Long range. Empty, fractional or out-of-range text throws.
				long nTmp = System.Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
				m_val = new PayRateID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
		}
		///-------------------------------------------------------------------------
		/// ID associated with the entity Period within the DB.
		public class PeriodID : BaseDbKey<int>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public PeriodID() {}
			///  Copy constructor.
			public PeriodID(PeriodID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal PeriodID(int val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public PeriodID Copy() { return new PeriodID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MediaDataID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Int range. Empty, fractional or out-of-range text throws.
				int nTmp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = new PeriodID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
		}
		///-------------------------------------------------------------------------
		/// ID associated with the entity PeriodInst within the DB.
		public class PeriodInstID : BaseDbKey<long>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public PeriodInstID() {}
			///  Copy constructor.
			public PeriodInstID(PeriodInstID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal PeriodInstID(long val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public PeriodInstID Copy() { return new PeriodInstID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MenuItemComponentID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Long range. Empty, fractional or out-of-range text throws.
				long nTmp = System.Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
				m_val = new PeriodInstID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
		}
		///-------------------------------------------------------------------------
		/// ID associated with the entity PmsTtlDtl within the DB.
		public class PmsTtlDtlID : BaseDbKey<long>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public PmsTtlDtlID() {}
			///  Copy constructor.
			public PmsTtlDtlID(PmsTtlDtlID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal PmsTtlDtlID(long val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public PmsTtlDtlID Copy() { return new PmsTtlDtlID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MenuItemComponentID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Long range. Empty, fractional or out-of-range text throws.
				long nTmp = System.Convert.ToInt64(reader.ReadElementContentAs(typeof(string), null));
				m_val = new PmsTtlDtlID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
		}
		///-------------------------------------------------------------------------
		/// ID associated with the entity PosPc within the DB.
		public class PosPcID : BaseDbKey<int>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public PosPcID() {}
			///  Copy constructor.
			public PosPcID(PosPcID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal PosPcID(int val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public PosPcID Copy() { return new PosPcID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MediaDataID.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Int range. Empty, fractional or out-of-range text throws.
				int nTmp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = new PosPcID( nTmp );
			}
			/// <summary>
			/// Writes the bare number with no element of its own.
			/// </summary>
			public void WriteXml(System.Xml.XmlWriter writer)        { writer.WriteString(m_val.ToString()); }
		}
		///-------------------------------------------------------------------------
		/// ID associated with the entity PostParam within the DB.
		public partial class PostParamID : BaseDbKey<int>, System.Xml.Serialization.IXmlSerializable
		{
			///  Default constructor.
			public PostParamID() {}
			///  Copy constructor.
			public PostParamID(PostParamID p)      { m_val = p.m_val; }
			///  Typed constructor.
			internal PostParamID(int val)          { m_val = val; }
			///  Copy constructor - custom copy implementation.
			public PostParamID Copy() { return new PostParamID( this ); }

			// XmlSerializable.
			public System.Xml.Schema.XmlSchema GetSchema()                  { return null; }
			/// <summary>
			/// Same reading rules as MediaDataID. The element holds only the number, and the reader
			/// ends past the end tag.
			/// </summary>
			public void ReadXml(System.Xml.XmlReader reader)
			{
				// Int range. Empty, fractional or out-of-range text throws.
				int nTmp = System.Convert.ToInt32(reader.ReadElementContentAs(typeof(string), null));
				m_val = new PostParamID( nTmp );
			}
		}
	}
}
