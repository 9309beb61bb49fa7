/*
 * Maps one BinaryDataSet row to five typed properties at ordinals 0 to 4, each read anew on every
 * access.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
  class EXTENSION_DATA_VALUE
  {
    BinaryDataSet m_bds;
    int m_row;
    public Int64 ExtensionDataValueID
    {
      get { return m_bds.GetInt64(m_row, 0); }
    }
    public Int64 DataElementID
    {
      get { return m_bds.GetInt64(m_row, 1); }
    }
    public string XMLProperties
    {
      // XMLProperties is returned as the stored string and is not parsed as XML here.
      get { return m_bds.GetString(m_row, 2); }
    }
    public Int64 ExtensionDataPropertyID
    {
      get { return m_bds.GetInt64(m_row, 3); }
    }
    public Int64 HierStrucID
    {
      get { return m_bds.GetInt64(m_row, 4); }
    }
    public EXTENSION_DATA_VALUE(BinaryDataSet bds, int row)
    {
      m_bds = bds;
      m_row = row;
    }
  };
}
