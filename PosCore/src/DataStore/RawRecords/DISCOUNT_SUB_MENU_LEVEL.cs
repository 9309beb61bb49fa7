/*
 * Gives typed, read-only access to one row of a BinaryDataSet. The constructor fixes the data set
 * and row, and each property reads its own column by fixed ordinal, 0 to 3, on every get.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
  class DISCOUNT_SUB_MENU_LEVEL
  {
    BinaryDataSet m_bds;
    int m_row;
    public int DscntSubMenuLvlID
    {
      get { return m_bds.GetInt32(m_row, 0); }
    }
    public Int64 HierStrucID
    {
      get { return m_bds.GetInt64(m_row, 1); }
    }
    public int DscntID
    {
      get { return m_bds.GetInt32(m_row, 2); }
    }
    public int MenuLvlIndex
    {
      get { return m_bds.GetInt32(m_row, 3); }
    }
    public DISCOUNT_SUB_MENU_LEVEL(BinaryDataSet bds, int row)
    {
      m_bds = bds;
      m_row = row;
    }
  };
}
