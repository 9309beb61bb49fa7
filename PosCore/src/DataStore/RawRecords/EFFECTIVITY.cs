/*
 * Exposes one BinaryDataSet row as typed properties at ordinals 0 to 7, combining DateTime, int
 * and string reads. Each value is fetched from the stored row when accessed.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
  class EFFECTIVITY
  {
    BinaryDataSet m_bds;
    int m_row;
    public Int64 EffectivityID
    {
      get { return m_bds.GetInt64(m_row, 0); }
    }
    public Int64 HierStrucID
    {
      get { return m_bds.GetInt64(m_row, 1); }
    }
    public System.DateTime StartDateTime
    {
      get { return m_bds.GetDateTime(m_row, 2); }
    }
    public System.DateTime EndDateTime
    {
      get { return m_bds.GetDateTime(m_row, 3); }
    }
    public int ActiveStartTime
    {
      // The active times are int reads, unlike StartDateTime and EndDateTime, which come from
      // GetDateTime. No conversion between the two forms happens here.
      get { return m_bds.GetInt32(m_row, 4); }
    }
    public int ActiveEndTime
    {
      get { return m_bds.GetInt32(m_row, 5); }
    }
    public string RecurrenceDayOfWeek
    {
      get { return m_bds.GetString(m_row, 6); }
    }
    public string EffectivityComment
    {
      get { return m_bds.GetString(m_row, 7); }
    }
    public EFFECTIVITY(BinaryDataSet bds, int row)
    {
      m_bds = bds;
      m_row = row;
    }
  };
}
