/*
 * Maps one BinaryDataSet row to typed properties at fixed ordinals from 0 to 18, with 11 and 12
 * unused. The constructor only stores the data set and row, so each get reads the current column
 * value.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
  class EMPLOYEE_INSTANCE
  {
    BinaryDataSet m_bds;
    int m_row;
    public Int64 EmployeeInstanceID
    {
      get { return m_bds.GetInt64(m_row, 0); }
    }
    public Int64 HierStrucID
    {
      get { return m_bds.GetInt64(m_row, 1); }
    }
    public Int64 EmployeeID
    {
      // EmployeeID is read as Int64, the same width as EMPLOYEE.EmployeeID, while EmpClassID next
      // to it is an int.
      get { return m_bds.GetInt64(m_row, 2); }
    }
    public int EmpClassID
    {
      get { return m_bds.GetInt32(m_row, 3); }
    }
    public int RevCtrID
    {
      get { return m_bds.GetInt32(m_row, 4); }
    }
    public string OptionBits
    {
      get { return m_bds.GetString(m_row, 5); }
    }
    public bool Training
    {
      get { return m_bds.GetBoolean(m_row, 6); }
    }
    public int LdsID
    {
      get { return m_bds.GetInt32(m_row, 7); }
    }
    public string PayrollID
    {
      get { return m_bds.GetString(m_row, 8); }
    }
    public int LateGrace
    {
      get { return m_bds.GetInt32(m_row, 9); }
    }
    public string Status
    {
      get { return m_bds.GetString(m_row, 10); }
    }
    public bool BankDeclared
    {
      // The ordinal jumps from 10 to 13 because columns 11 and 12 have no property here.
      get { return m_bds.GetBoolean(m_row, 13); }
    }
    public string MyLaborPrivilegeBits
    {
      get { return m_bds.GetString(m_row, 14); }
    }
    public int WsID
    {
      get { return m_bds.GetInt32(m_row, 15); }
    }
    public int ShiftNumber
    {
      get { return m_bds.GetInt32(m_row, 16); }
    }
    public int AuthorizeClockInsPriv
    {
      // Both privilege values are int reads, not Boolean reads like Training and BankDeclared.
      get { return m_bds.GetInt32(m_row, 17); }
    }
    public int PerformClockInPriv
    {
      get { return m_bds.GetInt32(m_row, 18); }
    }
    public EMPLOYEE_INSTANCE(BinaryDataSet bds, int row)
    {
      m_bds = bds;
      m_row = row;
    }
  };
}
