/*
 * Gives typed access to one BinaryDataSet row, reading each property's fixed ordinal from the
 * stored row on every access.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
  class DTO_PARAMETER
  {
    BinaryDataSet m_bds;
    int m_row;
    public int DTOParamID
    {
      get { return m_bds.GetInt32(m_row, 0); }
    }
    public Int64 HierStrucID
    {
      get { return m_bds.GetInt64(m_row, 1); }
    }
    public string OptionBits
    {
      get { return m_bds.GetString(m_row, 2); }
    }
    public int DeliveryOrdTypeIndex
    {
      get { return m_bds.GetInt32(m_row, 3); }
    }
    public int TakeoutOrdTypeIndex
    {
      get { return m_bds.GetInt32(m_row, 4); }
    }
    public int CurbsideOrdTypeIndex
    {
      // This reads ordinal 7, not 5, because columns 5 and 6 have no property here. Each ordinal
      // must match the data set's row layout, or a different column is returned.
      get { return m_bds.GetInt32(m_row, 7); }
    }
    public DTO_PARAMETER(BinaryDataSet bds, int row)
    {
      m_bds = bds;
      m_row = row;
    }
  };
}
