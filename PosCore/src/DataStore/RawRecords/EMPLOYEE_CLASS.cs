/*
 * Wraps one BinaryDataSet row as typed employee class fields. The constructor keeps the data set
 * and row, and each get reads a fixed ordinal from 0 to 17. Ordinals 13 to 15 have no property.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
  class EMPLOYEE_CLASS
  {
    BinaryDataSet m_bds;
    int m_row;
    public int EmpClassID
    {
      get { return m_bds.GetInt32(m_row, 0); }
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
    public string TransactionOptionBits
    {
      // The four option-bit properties are strings from consecutive columns 4 to 7, each returned
      // without parsing.
      get { return m_bds.GetString(m_row, 4); }
    }
    public string IslOptionBits
    {
      get { return m_bds.GetString(m_row, 5); }
    }
    public string SupervisorOptionBits
    {
      get { return m_bds.GetString(m_row, 6); }
    }
    public string TimeclockOptionBits
    {
      get { return m_bds.GetString(m_row, 7); }
    }
    public int RmcAccLvlID
    {
      get { return m_bds.GetInt32(m_row, 8); }
    }
    public int RwAccLvlID
    {
      get { return m_bds.GetInt32(m_row, 9); }
    }
    public int DayMinutesOvertime
    {
      // The two overtime values are plain int reads from columns 10 and 11, and this class applies
      // no unit or range to them.
      get { return m_bds.GetInt32(m_row, 10); }
    }
    public int PeriodMinutesOvertime
    {
      get { return m_bds.GetInt32(m_row, 11); }
    }
    public int PickupTransferStyle
    {
      get { return m_bds.GetInt32(m_row, 12); }
    }
    public int CMAccountingMethodID
    {
      // The ordinal jumps from 12 to 16 because no property reads 13 to 15.
      // ServerBankingTemplateObjNum follows at 17.
      get { return m_bds.GetInt32(m_row, 16); }
    }
    public int ServerBankingTemplateObjNum
    {
      get { return m_bds.GetInt32(m_row, 17); }
    }
    public EMPLOYEE_CLASS(BinaryDataSet bds, int row)
    {
      m_bds = bds;
      m_row = row;
    }
  };
}
