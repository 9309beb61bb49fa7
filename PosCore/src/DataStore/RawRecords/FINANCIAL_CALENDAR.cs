/*
 * Wraps one BinaryDataSet row as seven typed properties at ordinals 0 to 6, mostly int reads plus
 * one Int64. Each value is fetched from the data set when accessed.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
  class FINANCIAL_CALENDAR
  {
    BinaryDataSet m_bds;
    int m_row;
    public int FinCalendarID
    {
      get { return m_bds.GetInt32(m_row, 0); }
    }
    public Int64 HierStrucID
    {
      get { return m_bds.GetInt64(m_row, 1); }
    }
    public int EntryType
    {
      // EntryType and EntryValue are uninterpreted ints. FINANCIAL_CALENDAR_HIST holds the same
      // pair at columns 3 and 4.
      get { return m_bds.GetInt32(m_row, 2); }
    }
    public int EntryValue
    {
      get { return m_bds.GetInt32(m_row, 3); }
    }
    public int AseqID
    {
      get { return m_bds.GetInt32(m_row, 4); }
    }
    public int PcAseqID
    {
      get { return m_bds.GetInt32(m_row, 5); }
    }
    public int aseq_sched_id
    {
      get { return m_bds.GetInt32(m_row, 6); }
    }
    public FINANCIAL_CALENDAR(BinaryDataSet bds, int row)
    {
      m_bds = bds;
      m_row = row;
    }
  };
}
