/*
 * Exposes one BinaryDataSet row as five typed properties at ordinals 0 to 4, each read anew on
 * every access.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
  class FINANCIAL_CALENDAR_HIST
  {
    BinaryDataSet m_bds;
    int m_row;
    public int FinCalendarHistID
    {
      get { return m_bds.GetInt32(m_row, 0); }
    }
    public Int64 HierStrucID
    {
      get { return m_bds.GetInt64(m_row, 1); }
    }
    public System.DateTime EndDate
    {
      // EndDate at column 2 moves EntryType and EntryValue to columns 3 and 4, one higher than in
      // FINANCIAL_CALENDAR.
      get { return m_bds.GetDateTime(m_row, 2); }
    }
    public int EntryType
    {
      get { return m_bds.GetInt32(m_row, 3); }
    }
    public int EntryValue
    {
      get { return m_bds.GetInt32(m_row, 4); }
    }
    public FINANCIAL_CALENDAR_HIST(BinaryDataSet bds, int row)
    {
      m_bds = bds;
      m_row = row;
    }
  };
}
