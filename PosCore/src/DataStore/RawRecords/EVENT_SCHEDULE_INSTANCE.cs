/*
 * Exposes one BinaryDataSet row as typed run-instance fields at ordinals 0 to 10. Each property
 * reads its column from the stored row when accessed. Nothing is read or checked at construction.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
  class EVENT_SCHEDULE_INSTANCE
  {
    BinaryDataSet m_bds;
    int m_row;
    public int ScheduleInstanceID
    {
      get { return m_bds.GetInt32(m_row, 0); }
    }
    public string Guid
    {
      get { return m_bds.GetString(m_row, 1); }
    }
    public Int64 HierStrucID
    {
      get { return m_bds.GetInt64(m_row, 2); }
    }
    public int ScheduleID
    {
      // ServiceID through EventData sit one ordinal higher than in EVENT_SCHEDULE, because
      // ScheduleID takes column 3 here. For example, EventName is column 6 here and column 5
      // there.
      get { return m_bds.GetInt32(m_row, 3); }
    }
    public int ServiceID
    {
      get { return m_bds.GetInt32(m_row, 4); }
    }
    public short ServiceType
    {
      get { return m_bds.GetInt16(m_row, 5); }
    }
    public string EventName
    {
      get { return m_bds.GetString(m_row, 6); }
    }
    public string EventData
    {
      get { return m_bds.GetString(m_row, 7); }
    }
    public int RunStatus
    {
      get { return m_bds.GetInt32(m_row, 8); }
    }
    public System.DateTime StartDateTime
    {
      get { return m_bds.GetDateTime(m_row, 9); }
    }
    public System.DateTime EndDateTime
    {
      get { return m_bds.GetDateTime(m_row, 10); }
    }
    public EVENT_SCHEDULE_INSTANCE(BinaryDataSet bds, int row)
    {
      m_bds = bds;
      m_row = row;
    }
  };
}
