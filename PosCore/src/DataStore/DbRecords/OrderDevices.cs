/*
 * Keeps a 32-position bit set of order devices, created with the object, which workstation, tender
 * media, discount and service charge records fill from their order device rows. Each Initialize
 * overload sets the bit for every OrdDvcIndex without clearing earlier bits, so several calls on
 * one object add up. CheckBit and SetBit pass straight through to the bit set.
 */
using System.Collections.Generic;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.Common.Classes;
using SimphonyUtilities.CallStack;

namespace Elmetor.PosCore.DataStore.DbRecords
{
  /// <summary>
  /// Described on page 111 of OPS Data Definitions v1.2
  /// </summary>
  public class OrderDevices
  {
    public const int NumOrderDevices = 32;
    /// <summary>
    /// Allocated for each instance at construction, so unlike the Bits-backed structs no lazy Init
    /// is needed.
    /// </summary>
    private Bits m_Data = new Bits( NumOrderDevices );

    #region Initialize Functions
    internal void Initialize( DataStoreClient ds, DbWorkstation record, List<WORKSTATION_ORDER_DEVICE> list )
    {
      foreach ( WORKSTATION_ORDER_DEVICE val in list )
      {
        m_Data.SetBit( val.OrdDvcIndex );
      }
    }

    internal void Initialize( DataStoreClient ds, DbTenderMedia record, List<TENDER_MEDIA_ORDR_DVC> list )
    {
      foreach ( TENDER_MEDIA_ORDR_DVC val in list )
      {
        m_Data.SetBit( val.OrdDvcIndex );
      }
    }

    /// <summary>
    /// Disabled-device rows set bits the same way as enabled ones, so what the set means depends on
    /// which overload the caller used.
    /// </summary>
    internal void Initialize( DataStoreClient ds, DbTenderMedia record, List<TENDER_MEDIA_ORDR_DVC_DISABLED> list )
    {
      foreach ( TENDER_MEDIA_ORDR_DVC_DISABLED val in list )
      {
        m_Data.SetBit( val.OrdDvcIndex );
      }
    }

    internal void Initialize( DataStoreClient ds, DbDiscount record, List<DISCOUNT_ORDER_DEVICE> list )
    {
      foreach ( DISCOUNT_ORDER_DEVICE val in list )
      {
        m_Data.SetBit( val.OrdDvcIndex );
      }
    }

    internal void Initialize( DataStoreClient ds, DbServiceCharge record, List<SERVICE_CHARGE_ORDER_DEVICE> list )
    {
      foreach ( SERVICE_CHARGE_ORDER_DEVICE val in list )
      {
        m_Data.SetBit( val.OrdDvcIndex );
      }
    }
    #endregion

    #region public methods
    public bool CheckBit( int index )
    {
      return m_Data.CheckBit( index );
    }

    public void SetBit( int index )
    {
      m_Data.SetBit( index );
    }
    #endregion
  }
}
