/*
 * Exposes one BinaryDataSet row as five typed properties at ordinals 0 to 4, read anew on each
 * access.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
  class EMPLOYEE_CLASS_TOUCHSCREEN
  {
    BinaryDataSet m_bds;
    int m_row;
    public int EmpClassTouchscrnID
    {
      get { return m_bds.GetInt32(m_row, 0); }
    }
    public Int64 HierStrucID
    {
      get { return m_bds.GetInt64(m_row, 1); }
    }
    public int EmpClassID
    {
      // EmpClassID is at column 2 here, after HierStrucID. In EMPLOYEE_CLASS_OPERATOR it is at
      // column 1.
      get { return m_bds.GetInt32(m_row, 2); }
    }
    public int DeviceType
    {
      get { return m_bds.GetInt32(m_row, 3); }
    }
    public int DfltTouchscreen
    {
      get { return m_bds.GetInt32(m_row, 4); }
    }
    public EMPLOYEE_CLASS_TOUCHSCREEN(BinaryDataSet bds, int row)
    {
      m_bds = bds;
      m_row = row;
    }
  };
}
