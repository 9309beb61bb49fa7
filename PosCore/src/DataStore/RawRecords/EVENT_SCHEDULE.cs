/*
 * Presents one BinaryDataSet row as typed schedule fields at ordinals 0 to 24, with none skipped.
 * The constructor keeps only the data set and row index, and each property calls its getter with
 * them on every access. Apart from Guid, EventName and EventData, every column is an integer of
 * 16, 32 or 64 bits.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
  class EVENT_SCHEDULE
  {
    BinaryDataSet m_bds;
    int m_row;
    public int ScheduleID
    {
      get { return m_bds.GetInt32(m_row, 0); }
    }
    public string Guid
    {
      // Guid is returned as a string and is not parsed into System.Guid.
      get { return m_bds.GetString(m_row, 1); }
    }
    public Int64 HierStrucID
    {
      get { return m_bds.GetInt64(m_row, 2); }
    }
    public int ServiceID
    {
      get { return m_bds.GetInt32(m_row, 3); }
    }
    public short ServiceType
    {
      get { return m_bds.GetInt16(m_row, 4); }
    }
    public string EventName
    {
      get { return m_bds.GetString(m_row, 5); }
    }
    public string EventData
    {
      get { return m_bds.GetString(m_row, 6); }
    }
    public int ChainScheduleFromScheduleID
    {
      // This holds another schedule's ScheduleID as a plain int. The link is not resolved here.
      get { return m_bds.GetInt32(m_row, 7); }
    }
    public int event_duration_seconds
    {
      get { return m_bds.GetInt32(m_row, 8); }
    }
    public int freq_type
    {
      // The freq_ and active_ columns, 9 to 18, are int reads in order, and their values are
      // returned undecoded.
      get { return m_bds.GetInt32(m_row, 9); }
    }
    public int freq_interval
    {
      get { return m_bds.GetInt32(m_row, 10); }
    }
    public int freq_subday_type
    {
      get { return m_bds.GetInt32(m_row, 11); }
    }
    public int freq_subday_interval
    {
      get { return m_bds.GetInt32(m_row, 12); }
    }
    public int freq_relative_interval
    {
      get { return m_bds.GetInt32(m_row, 13); }
    }
    public int freq_recurrence_factor
    {
      get { return m_bds.GetInt32(m_row, 14); }
    }
    public int active_start_date
    {
      get { return m_bds.GetInt32(m_row, 15); }
    }
    public int active_end_date
    {
      get { return m_bds.GetInt32(m_row, 16); }
    }
    public int active_start_time
    {
      get { return m_bds.GetInt32(m_row, 17); }
    }
    public int active_end_time
    {
      get { return m_bds.GetInt32(m_row, 18); }
    }
    public int next_run_date
    {
      get { return m_bds.GetInt32(m_row, 19); }
    }
    public int next_run_time
    {
      get { return m_bds.GetInt32(m_row, 20); }
    }
    public int Enabled
    {
      // Enabled is read with GetInt32, so it is an int rather than a bool.
      get { return m_bds.GetInt32(m_row, 21); }
    }
    public int TZIndex
    {
      get { return m_bds.GetInt32(m_row, 22); }
    }
    public int ObjectNumber
    {
      get { return m_bds.GetInt32(m_row, 23); }
    }
    public Int64 NameID
    {
      // NameID at column 24 is the last ordinal read.
      get { return m_bds.GetInt64(m_row, 24); }
    }
    public EVENT_SCHEDULE(BinaryDataSet bds, int row)
    {
      m_bds = bds;
      m_row = row;
    }
  };
}
