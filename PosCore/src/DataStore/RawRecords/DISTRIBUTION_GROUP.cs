/*
 * Wraps one BinaryDataSet row for a distribution group record. Each property reads its column,
 * ordinals 0 to 4, through the stored row index whenever it is accessed.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
  class DISTRIBUTION_GROUP
  {
    BinaryDataSet m_bds;
    int m_row;
    public int DistributionGroupID
    {
      get { return m_bds.GetInt32(m_row, 0); }
    }
    public Int64 HierStrucID
    {
      get { return m_bds.GetInt64(m_row, 1); }
    }
    public int ObjectNumber
    {
      get { return m_bds.GetInt32(m_row, 2); }
    }
    public Int64 NameID
    {
      get { return m_bds.GetInt64(m_row, 3); }
    }
    public string OptionBits
    {
      // OptionBits is returned as the column's string, with no parsing into individual flags here.
      get { return m_bds.GetString(m_row, 4); }
    }
    public DISTRIBUTION_GROUP(BinaryDataSet bds, int row)
    {
      m_bds = bds;
      m_row = row;
    }
  };
}
