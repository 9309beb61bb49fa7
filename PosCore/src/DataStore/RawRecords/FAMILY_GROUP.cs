/*
 * Gives typed access to one BinaryDataSet row, reading ordinals 0 to 5 from the stored row on each
 * get.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
  class FAMILY_GROUP
  {
    BinaryDataSet m_bds;
    int m_row;
    public int FamGrpID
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
    public int MajGrpID
    {
      // MajGrpID is returned only as an int key value, and no related record is looked up.
      get { return m_bds.GetInt32(m_row, 4); }
    }
    public int ReportGroup
    {
      get { return m_bds.GetInt32(m_row, 5); }
    }
    public FAMILY_GROUP(BinaryDataSet bds, int row)
    {
      m_bds = bds;
      m_row = row;
    }
  };
}
