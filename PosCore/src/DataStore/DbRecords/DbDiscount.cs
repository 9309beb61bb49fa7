/*
 * Holds the bit-set and lookup helpers that discount, service charge, tender media and revenue
 * center records fill from their child rows. ServiceChargeItemizers and DiscountItemizers wrap a
 * Bits of 8 and 15 positions, rebuild it lazily whenever it is not Valid, and set only 1-based
 * itemizer indexes inside that range. MenuLevelDefinitions maps menu level indexes to name, prefix
 * and suffix strings. MenuLevels is an 8-position Bits of enabled levels that also passes through
 * XML as its bit string.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.Text;
using Elmetor.PosCore.Common.Classes;
using SimphonyUtilities.CPCPlatform;

namespace Elmetor.PosCore.DataStore.DbRecords
{
  public struct ServiceChargeItemizers : IBits
  {
    /// <summary>
    /// Number of service charge itemizer bits; Initialize sets only positions 1 through 8.
    /// </summary>
    public static int NumSvcItemizers = 8; // this is a hard constant.

    #region member variables
    private Bits m_bits;
    #endregion

    #region elementary constructors
    public ServiceChargeItemizers( byte[] src )
    {
      m_bits = new Bits( NumSvcItemizers, src );
    }

    /// <summary>
    /// Creates an 8-position Bits when the current one is not Valid. Every IBits member except
    /// ToString and Valid calls this first, so the struct can be used even when it was not built
    /// through the byte constructor.
    /// </summary>
    private void Init()
    {
      if ( !m_bits.Valid )
      {
        m_bits = new Bits( NumSvcItemizers );
      }
    }
    #endregion

    /// <summary>
    /// Turns a zero-based index into a 1-based bit position: 0 checks bit 1 and 7 checks bit 8. A
    /// negative index returns false without touching the bits.
    /// </summary>
    public bool ItemizerIndexActive( int zeroBasedIndex )
    {
      if ( zeroBasedIndex < 0 ) { return false; }//integrity

      return CheckBit( zeroBasedIndex + 1 );
    }

    /// <summary>
    /// Clears all bits, calls ReadPropertyDescriptors on the data store, then sets one bit for each
    /// row whose SvcChgItmzrIndex is in 1..8. Rows with 0, 9 or a negative index are skipped, and a
    /// duplicate index only sets the same bit again.
    /// </summary>
    internal void Initialize( DataStoreClient ds, DbServiceCharge record, List<SERVICE_CHG_ITMZR_SERVICE_CHG> list )
    {
      ResetAll();
      ds.ReadPropertyDescriptors();

      foreach ( SERVICE_CHG_ITMZR_SERVICE_CHG val in list )
      {
        if ( val.SvcChgItmzrIndex > 0 && val.SvcChgItmzrIndex <= NumSvcItemizers )
        {
          SetBit( val.SvcChgItmzrIndex );
        }
      }
    }

    #region IBits Members
    public override string ToString()
    {
      return m_bits.ToString();
    }

    public bool CheckBit( int position )
    {
      Init();
      return m_bits.CheckBit( position );
    }

    public void SetBit( int position )
    {
      Init();
      m_bits.SetBit( position );
    }

    public bool ToggleBit( int position )
    {
      Init();
      return m_bits.ToggleBit( position );
    }

    public void ResetBit( int position )
    {
      Init();
      m_bits.ResetBit( position );
    }

    public void SetAll()
    {
      Init();
      m_bits.SetAll();
    }

    public void ResetAll()
    {
      Init();
      m_bits.ResetAll();
    }
    public byte[] GetBytes()
    {
      Init();
      return m_bits.GetBytes();
    }

    public int Count
    {
      get
      {
        Init();
        return m_bits.Count;
      }
    }

    public bool AnyBitsSet
    {
      get
      {
        Init();
        return m_bits.AnyBitsSet;
      }
    }

    public bool AnyBitsClear
    {
      get
      {
        Init();
        return m_bits.AnyBitsClear;
      }
    }

    public bool Valid { get { return m_bits.Valid; } }
    #endregion
  }

  public struct DiscountItemizers : IBits
  {
    /// <summary>
    /// Number of discount itemizer bits; Initialize sets only positions 1 through 15.
    /// </summary>
    public static int NumDscItemizers = 15; // this is a hard constant.

    #region member variables
    private Bits m_bits;
    #endregion

    #region elementary constructors
    public DiscountItemizers( byte[] src )
    {
      m_bits = new Bits( NumDscItemizers, src );
    }

    /// <summary>
    /// Works the same way as the service charge version but with 15 positions; here ToString calls
    /// it as well.
    /// </summary>
    private void Init()
    {
      if ( !m_bits.Valid )
      {
        m_bits = new Bits( NumDscItemizers );
      }
    }
    #endregion

    /// <summary>
    /// Follows the same steps as the service charge version: reset, read property descriptors, then
    /// set bits for DscntItmzrIndex values in 1..15, so a value of 16 is dropped.
    /// </summary>
    internal void Initialize( DataStoreClient ds, DbDiscount record, List<DISCOUNT_ITEMIZER_DISCOUNT> list )
    {
      Init();
      ResetAll();
      ds.ReadPropertyDescriptors();

      foreach ( DISCOUNT_ITEMIZER_DISCOUNT val in list )
      {
        if ( val.DscntItmzrIndex > 0 && val.DscntItmzrIndex <= NumDscItemizers )
        {
          SetBit( val.DscntItmzrIndex );
        }
      }
    }

    #region IBits Members
    public override string ToString()
    {
      Init();
      return m_bits.ToString();
    }

    public bool CheckBit( int position )
    {
      Init();
      return m_bits.CheckBit( position );
    }

    public void SetBit( int position )
    {
      Init();
      m_bits.SetBit( position );
    }

    public bool ToggleBit( int position )
    {
      Init();
      return m_bits.ToggleBit( position );
    }

    public void ResetBit( int position )
    {
      Init();
      m_bits.ResetBit( position );
    }

    public void SetAll()
    {
      Init();
      m_bits.SetAll();
    }

    public void ResetAll()
    {
      Init();
      m_bits.ResetAll();
    }
    public byte[] GetBytes()
    {
      Init();
      return m_bits.GetBytes();
    }

    public int Count
    {
      get
      {
        Init();
        return m_bits.Count;
      }
    }

    public bool AnyBitsSet
    {
      get
      {
        Init();
        return m_bits.AnyBitsSet;
      }
    }

    public bool AnyBitsClear
    {
      get
      {
        Init();
        return m_bits.AnyBitsClear;
      }
    }

    public bool Valid { get { return m_bits.Valid; } }
    #endregion
  }

  public class MenuLevelDescriptor
  {
    public DbStringEntry Name;
    public DbStringEntry Prefix;
    public DbStringEntry Suffix;

    public MenuLevelDescriptor()
    {

    }
  }

  public class MenuLevelDefinitions
  {
    /// <summary>
    /// Keyed by MenuLvlIndex and kept sorted by it.
    /// </summary>
    private SortedList<int, MenuLevelDescriptor> m_Data = new SortedList<int, MenuLevelDescriptor>();

    /// <summary>
    /// Builds one descriptor for each main menu level row from its name, prefix and suffix string
    /// numbers. SortedList.Add throws ArgumentException if two rows share a MenuLvlIndex, including
    /// a level already added by the sub-level overload on the same object.
    /// </summary>
    internal void Initialize( DataStoreClient ds, DbRevenueCenterDescriptor record, List<MAIN_MENU_LEVEL> list )
    {
      foreach ( MAIN_MENU_LEVEL val in list )
      {
        MenuLevelDescriptor temp = new MenuLevelDescriptor();
        temp.Name = new DbStringEntry( ds, val.NameID );
        temp.Prefix = new DbStringEntry( ds, val.PrefixID );
        temp.Suffix = new DbStringEntry( ds, val.SuffixID );
        m_Data.Add( val.MenuLvlIndex, temp );
      }
    }

    internal void Initialize( DataStoreClient ds, DbRevenueCenterDescriptor record, List<SUB_MENU_LEVEL> list )
    {
      foreach ( SUB_MENU_LEVEL val in list )
      {
        MenuLevelDescriptor temp = new MenuLevelDescriptor();
        temp.Name = new DbStringEntry( ds, val.NameID );
        temp.Prefix = new DbStringEntry( ds, val.PrefixID );
        temp.Suffix = new DbStringEntry( ds, val.SuffixID );
        m_Data.Add( val.MenuLvlIndex, temp );
      }
    }

    /// <summary>
    /// Indexer: Return the descriptor for the supplied menu level, or an empty one.
    /// </summary>
    public MenuLevelDescriptor this[ int i ]
    {
      // A missing level gets a new instance on each call, so changes made to it are not stored in
      // the list.
      get
      {
        if ( m_Data.ContainsKey( i ) )
        {
          return m_Data[ i ];
        }
        else
        {
          return new MenuLevelDescriptor();
        }
      }
    }
  }

  public struct MenuLevels : IXmlSerializable
  {
    /// <summary>
    /// Size of the Bits that Init creates.
    /// </summary>
    public const int NumMenuLevels = 8; // this is a hard constant.

    #region member variables
    private Bits m_Data;
    #endregion

    #region elementary constructors
    /// <summary>
    /// Builds the bits from a bit string, such as the text WriteXml writes.
    /// </summary>
    public MenuLevels( string bits )
    {
      m_Data = new Bits( bits );
    }

    private void Init()
    {
      if ( !m_Data.Valid )
      {
        m_Data = new Bits( NumMenuLevels );
      }
    }
    #endregion

    public bool Valid { get { return m_Data.Valid; } }

    /// <summary>
    /// Each overload marks the given MenuLvlIndex values without clearing first, so calling a main
    /// and a sub overload on one value leaves the union of both sets. Indexes go to SetBit as they
    /// are.
    /// </summary>
    internal void Initialize( DataStoreClient ds, DbTenderMedia record, List<TENDER_MEDIA_MAIN_MENU_LEVEL> list )
    {
      Init();
      foreach ( TENDER_MEDIA_MAIN_MENU_LEVEL val in list )
      {
        m_Data.SetBit( val.MenuLvlIndex );
      }
    }

    internal void Initialize( DataStoreClient ds, DbTenderMedia record, List<TENDER_MEDIA_SUB_MENU_LEVEL> list )
    {
      Init();
      foreach ( TENDER_MEDIA_SUB_MENU_LEVEL val in list )
      {
        m_Data.SetBit( val.MenuLvlIndex );
      }
    }

    internal void Initialize( DataStoreClient ds, DbDiscount record, List<DISCOUNT_MAIN_MENU_LEVEL> list )
    {
      Init();
      foreach ( DISCOUNT_MAIN_MENU_LEVEL val in list )
      {
        m_Data.SetBit( val.MenuLvlIndex );
      }
    }

    internal void Initialize( DataStoreClient ds, DbDiscount record, List<DISCOUNT_SUB_MENU_LEVEL> list )
    {
      Init();
      foreach ( DISCOUNT_SUB_MENU_LEVEL val in list )
      {
        m_Data.SetBit( val.MenuLvlIndex );
      }
    }


    internal void Initialize( DataStoreClient ds, DbServiceCharge record, List<SERVICE_CHARGE_MAIN_MENU_LEVEL> list )
    {
      Init();
      foreach ( SERVICE_CHARGE_MAIN_MENU_LEVEL val in list )
      {
        m_Data.SetBit( val.MenuLvlIndex );
      }
    }

    internal void Initialize( DataStoreClient ds, DbServiceCharge record, List<SERVICE_CHARGE_SUB_MENU_LEVEL> list )
    {
      Init();
      foreach ( SERVICE_CHARGE_SUB_MENU_LEVEL val in list )
      {
        m_Data.SetBit( val.MenuLvlIndex );
      }
    }

    public bool CheckBit( int index )
    {
      Init();
      return m_Data.CheckBit( index );
    }

    public override string ToString()
    {
      Init();
      return m_Data.ToString();
    }

    #region IXmlSerializable Members
    public XmlSchema GetSchema()
    {
      return ( null );
    }

    /// <summary>
    /// Expects the bit string inside a wrapper element: reads the start tag, takes the text as the
    /// new Bits, then reads the end tag.
    /// </summary>
    public void ReadXml( XmlReader reader )
    {
      reader.ReadStartElement();
      string bits = reader.ReadContentAsString();
      m_Data = new Bits( bits );
      reader.ReadEndElement();
    }

    /// <summary>
    /// Writes only the bit string as text; the caller supplies the enclosing element, which ReadXml
    /// unwraps.
    /// </summary>
    public void WriteXml( XmlWriter writer )
    {
      Init();
      writer.WriteString( m_Data.ToString() );
    }
    #endregion
  }
}
