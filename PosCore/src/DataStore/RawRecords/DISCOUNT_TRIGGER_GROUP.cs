/*
 * Exposes one row of a BinaryDataSet as typed properties. No column is read at construction. Each
 * get calls the data set with the stored row and a fixed column ordinal from 0 through 7.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
  class DISCOUNT_TRIGGER_GROUP
  {
    BinaryDataSet m_bds;
    int m_row;
    public int DscntTrgGrpID
    {
      get { return m_bds.GetInt32(m_row, 0); }
    }
    public int DscntID
    {
      get { return m_bds.GetInt32(m_row, 1); }
    }
    public Int64 HierStrucID
    {
      get { return m_bds.GetInt64(m_row, 2); }
    }
    public int MIGroupObjNum
    {
      get { return m_bds.GetInt32(m_row, 3); }
    }
    public int CndmntMIGroupObjNum
    {
      get { return m_bds.GetInt32(m_row, 4); }
    }
    public int Quantity
    {
      get { return m_bds.GetInt32(m_row, 5); }
    }
    public decimal Total
    {
      // Column 6 is the only decimal read in this class. For row 2 this becomes GetDecimal(2, 6),
      // while the other numeric columns use integer getters.
      get { return m_bds.GetDecimal(m_row, 6); }
    }
    public short OrderNum
    {
      get { return m_bds.GetInt16(m_row, 7); }
    }
    public DISCOUNT_TRIGGER_GROUP(BinaryDataSet bds, int row)
    {
      m_bds = bds;
      m_row = row;
    }
  };
}
