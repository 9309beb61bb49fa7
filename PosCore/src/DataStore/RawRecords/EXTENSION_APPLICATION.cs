/*
 * Wraps one BinaryDataSet row as typed properties. The constructor fixes the data set and row, and
 * each get reads a fixed ordinal between 0 and 11.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
  class EXTENSION_APPLICATION
  {
    BinaryDataSet m_bds;
    int m_row;
    public Int64 ExtensionApplicationID
    {
      get { return m_bds.GetInt64(m_row, 0); }
    }
    public Int64 HierStrucID
    {
      get { return m_bds.GetInt64(m_row, 1); }
    }
    public string Name
    {
      get { return m_bds.GetString(m_row, 2); }
    }
    public Int64 DescriptionID
    {
      get { return m_bds.GetInt64(m_row, 3); }
    }
    public int ExtensionApplicationType
    {
      get { return m_bds.GetInt32(m_row, 4); }
    }
    public int InterfaceID
    {
      get { return m_bds.GetInt32(m_row, 5); }
    }
    public string OptionBits
    {
      get { return m_bds.GetString(m_row, 6); }
    }
    public int DataLevel
    {
      // The ordinal jumps from 6 to 9 because columns 7 and 8 have no property. DataLevel,
      // MaxChars and MaxItems therefore read columns 9 to 11.
      get { return m_bds.GetInt32(m_row, 9); }
    }
    public int MaxChars
    {
      get { return m_bds.GetInt32(m_row, 10); }
    }
    public int MaxItems
    {
      get { return m_bds.GetInt32(m_row, 11); }
    }
    public EXTENSION_APPLICATION(BinaryDataSet bds, int row)
    {
      m_bds = bds;
      m_row = row;
    }
  };
}
