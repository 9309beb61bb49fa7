/*
 * Reads one row of a BinaryDataSet through typed properties, each bound to a fixed ordinal from 0
 * to 15 with none skipped. The row index is set at construction, and every get reads the data set
 * again, so nothing is cached.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
  class DTO_ORDER_METHOD_SETTING
  {
    BinaryDataSet m_bds;
    int m_row;
    public Int64 OrderMethodSettingID
    {
      get { return m_bds.GetInt64(m_row, 0); }
    }
    public Int64 HierStrucID
    {
      get { return m_bds.GetInt64(m_row, 1); }
    }
    public int DTOParamID
    {
      get { return m_bds.GetInt32(m_row, 2); }
    }
    public int OrderMethod
    {
      get { return m_bds.GetInt32(m_row, 3); }
    }
    public Int64 NameID
    {
      get { return m_bds.GetInt64(m_row, 4); }
    }
    public string OptionBits
    {
      get { return m_bds.GetString(m_row, 5); }
    }
    public short FutureOrderMinDays
    {
      // The two day bounds are separate 16-bit reads of columns 6 and 7, and this class does not
      // relate them to each other.
      get { return m_bds.GetInt16(m_row, 6); }
    }
    public short FutureOrderMaxDays
    {
      get { return m_bds.GetInt16(m_row, 7); }
    }
    public int OrderConfirmationType
    {
      get { return m_bds.GetInt32(m_row, 8); }
    }
    public byte UnpickedOrderAlertTime
    {
      // GetByte limits the value to 0 to 255. UnassignedAlertTime at column 11 is read the same
      // way.
      get { return m_bds.GetByte(m_row, 9); }
    }
    public short DeviceIndex
    {
      get { return m_bds.GetInt16(m_row, 10); }
    }
    public byte UnassignedAlertTime
    {
      get { return m_bds.GetByte(m_row, 11); }
    }
    public short DefaultDeliveryQuoteTime
    {
      get { return m_bds.GetInt16(m_row, 12); }
    }
    public int ServiceChargeObjNum
    {
      get { return m_bds.GetInt32(m_row, 13); }
    }
    public int ObjectNumber
    {
      get { return m_bds.GetInt32(m_row, 14); }
    }
    public int ConfirmOrderTenderObjNum
    {
      get { return m_bds.GetInt32(m_row, 15); }
    }
    public DTO_ORDER_METHOD_SETTING(BinaryDataSet bds, int row)
    {
      m_bds = bds;
      m_row = row;
    }
  };
}
