/*
 * Reads one BinaryDataSet row as three keys at ordinals 0 to 2, two as Int64 and one as int. Each
 * key is fetched fresh on each get.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
  class DSCNT_ITMZR_DSCNT_DTL
  {
    BinaryDataSet m_bds;
    int m_row;
    public Int64 DscntItmzrDscntDtlID
    {
      get { return m_bds.GetInt64(m_row, 0); }
    }
    public Int64 DscntDtlID
    {
      get { return m_bds.GetInt64(m_row, 1); }
    }
    public int DscntItmzrID
    {
      get { return m_bds.GetInt32(m_row, 2); }
    }
    public DSCNT_ITMZR_DSCNT_DTL(BinaryDataSet bds, int row)
    {
      m_bds = bds;
      m_row = row;
    }
  };
}
