/*
 * Wraps one BinaryDataSet row as eight typed properties at ordinals 0 to 7. The constructor only
 * keeps the data set and row, and each get reads its column anew.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
  class DTO_QUOTING_RULE
  {
    BinaryDataSet m_bds;
    int m_row;
    public Int64 QuotingRuleID
    {
      get { return m_bds.GetInt64(m_row, 0); }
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
    public int PeriodID
    {
      get { return m_bds.GetInt32(m_row, 4); }
    }
    public int ChangeSetObjNum
    {
      get { return m_bds.GetInt32(m_row, 5); }
    }
    public string OptionBits
    {
      get { return m_bds.GetString(m_row, 6); }
    }
    public int QuoteTime
    {
      // QuoteTime is the last mapped column, 7, read as an int with no unit conversion in this
      // class.
      get { return m_bds.GetInt32(m_row, 7); }
    }
    public DTO_QUOTING_RULE(BinaryDataSet bds, int row)
    {
      m_bds = bds;
      m_row = row;
    }
  };
}
