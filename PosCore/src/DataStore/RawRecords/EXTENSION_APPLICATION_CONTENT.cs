/*
 * Reads one BinaryDataSet row through typed properties at ordinals 0 to 10, skipping 3 and 4. Each
 * get goes back to the data set with the stored row.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
  class EXTENSION_APPLICATION_CONTENT
  {
    BinaryDataSet m_bds;
    int m_row;
    public Int64 ExtensionApplicationContentID
    {
      get { return m_bds.GetInt64(m_row, 0); }
    }
    public Int64 HierStrucID
    {
      get { return m_bds.GetInt64(m_row, 1); }
    }
    public string OptionBits
    {
      get { return m_bds.GetString(m_row, 2); }
    }
    public Int64 ContentDataID
    {
      // The ordinal jumps from 2 to 5 because columns 3 and 4 have no property here.
      get { return m_bds.GetInt64(m_row, 5); }
    }
    public Int64 ExtensionApplicationID
    {
      get { return m_bds.GetInt64(m_row, 6); }
    }
    public Int64 DescriptionID
    {
      get { return m_bds.GetInt64(m_row, 7); }
    }
    public string ZoneableKey
    {
      get { return m_bds.GetString(m_row, 8); }
    }
    public string MinimumCompatibility
    {
      // The compatibility bounds are returned as raw strings. No version parsing or comparison
      // happens in this class.
      get { return m_bds.GetString(m_row, 9); }
    }
    public string MaximumCompatibility
    {
      get { return m_bds.GetString(m_row, 10); }
    }
    public EXTENSION_APPLICATION_CONTENT(BinaryDataSet bds, int row)
    {
      m_bds = bds;
      m_row = row;
    }
  };
}
