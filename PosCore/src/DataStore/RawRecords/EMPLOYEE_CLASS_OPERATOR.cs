/*
 * Reads one BinaryDataSet row as four typed properties at ordinals 0 to 3: two ints, an Int64 and
 * an option-bit string. Each value is fetched from the stored row on every get.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
  class EMPLOYEE_CLASS_OPERATOR
  {
    BinaryDataSet m_bds;
    int m_row;
    public int EmployeeClassOperatorID
    {
      get { return m_bds.GetInt32(m_row, 0); }
    }
    public int EmpClassID
    {
      get { return m_bds.GetInt32(m_row, 1); }
    }
    public Int64 HierStrucID
    {
      get { return m_bds.GetInt64(m_row, 2); }
    }
    public string OptionBits
    {
      get { return m_bds.GetString(m_row, 3); }
    }
    public EMPLOYEE_CLASS_OPERATOR(BinaryDataSet bds, int row)
    {
      m_bds = bds;
      m_row = row;
    }
  };
}
