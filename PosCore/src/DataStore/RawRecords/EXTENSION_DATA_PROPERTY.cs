/*
 * Exposes one BinaryDataSet row as typed properties at ordinals 0 to 13. HierStrucID comes near
 * the end, at column 12, rather than at column 1. Each value is read from the stored row on every
 * access.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
  class EXTENSION_DATA_PROPERTY
  {
    BinaryDataSet m_bds;
    int m_row;
    public Int64 ExtensionDataPropertyID
    {
      get { return m_bds.GetInt64(m_row, 0); }
    }
    public string Name
    {
      get { return m_bds.GetString(m_row, 1); }
    }
    public int DbTableID
    {
      get { return m_bds.GetInt32(m_row, 2); }
    }
    public int ValueType
    {
      get { return m_bds.GetInt32(m_row, 3); }
    }
    public string ValueLimits
    {
      // ValueLimits is a string returned without parsing, and nothing here checks a value against
      // it.
      get { return m_bds.GetString(m_row, 4); }
    }
    public int SortPriority
    {
      get { return m_bds.GetInt32(m_row, 5); }
    }
    public int DisplayWidth
    {
      get { return m_bds.GetInt32(m_row, 6); }
    }
    public Int64 DisplayNameID
    {
      get { return m_bds.GetInt64(m_row, 7); }
    }
    public bool IsEditable
    {
      // IsEditable, IsViewable and IsDownloadable are GetBoolean reads of columns 8, 9 and 11,
      // with CommentID at column 10 between them.
      get { return m_bds.GetBoolean(m_row, 8); }
    }
    public bool IsViewable
    {
      get { return m_bds.GetBoolean(m_row, 9); }
    }
    public Int64 CommentID
    {
      get { return m_bds.GetInt64(m_row, 10); }
    }
    public bool IsDownloadable
    {
      get { return m_bds.GetBoolean(m_row, 11); }
    }
    public Int64 HierStrucID
    {
      get { return m_bds.GetInt64(m_row, 12); }
    }
    public int ObjectNumber
    {
      get { return m_bds.GetInt32(m_row, 13); }
    }
    public EXTENSION_DATA_PROPERTY(BinaryDataSet bds, int row)
    {
      m_bds = bds;
      m_row = row;
    }
  };
}
