/*
 * Presents one row of a BinaryDataSet as typed employee fields. The constructor only stores the
 * data set and row index. Each property calls the matching getter with that row and a fixed
 * ordinal, so a value is read on every access and nothing is cached. Ordinals run from 0 to 40,
 * except 13 to 15, which no property reads.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
  class EMPLOYEE
  {
    BinaryDataSet m_bds;
    int m_row;
    public Int64 EmployeeID
    {
      get { return m_bds.GetInt64(m_row, 0); }
    }
    public Int64 HierStrucID
    {
      get { return m_bds.GetInt64(m_row, 1); }
    }
    public int ObjectNumber
    {
      get { return m_bds.GetInt32(m_row, 2); }
    }
    public Int64 LastNameID
    {
      get { return m_bds.GetInt64(m_row, 3); }
    }
    public Int64 FirstNameID
    {
      get { return m_bds.GetInt64(m_row, 4); }
    }
    public Int64 IdNumber
    {
      get { return m_bds.GetInt64(m_row, 5); }
    }
    public Int64 CheckNameID
    {
      get { return m_bds.GetInt64(m_row, 6); }
    }
    public int EmplGroup
    {
      get { return m_bds.GetInt32(m_row, 7); }
    }
    public int EmpLevel
    {
      get { return m_bds.GetInt32(m_row, 8); }
    }
    public int PcFuncID
    {
      get { return m_bds.GetInt32(m_row, 9); }
    }
    public string Username
    {
      get { return m_bds.GetString(m_row, 10); }
    }
    public System.DateTime PasswordChanged
    {
      get { return m_bds.GetDateTime(m_row, 11); }
    }
    public int LangID
    {
      get { return m_bds.GetInt32(m_row, 12); }
    }
    public bool Locked
    {
      // The ordinal jumps from 12 to 16 here. A new property for columns 13 to 15 must use those
      // exact numbers to line up with the row layout.
      get { return m_bds.GetBoolean(m_row, 16); }
    }
    public int NumFailedLogins
    {
      get { return m_bds.GetInt32(m_row, 17); }
    }
    public string EMCPreferences
    {
      get { return m_bds.GetString(m_row, 18); }
    }
    public int LocaleInfoID
    {
      get { return m_bds.GetInt32(m_row, 19); }
    }
    public string PIN
    {
      // PIN, OldPIN and NewPIN are three string columns, 20 to 22, returned exactly as the data
      // set holds them.
      get { return m_bds.GetString(m_row, 20); }
    }
    public string OldPIN
    {
      get { return m_bds.GetString(m_row, 21); }
    }
    public string NewPIN
    {
      get { return m_bds.GetString(m_row, 22); }
    }
    public string PayrollID
    {
      get { return m_bds.GetString(m_row, 23); }
    }
    public Int64 NewIdNumber
    {
      // NewIdNumber and OldIdNumber are Int64 reads of columns 24 and 25, the same width as
      // IdNumber at column 5.
      get { return m_bds.GetInt64(m_row, 24); }
    }
    public Int64 OldIdNumber
    {
      get { return m_bds.GetInt64(m_row, 25); }
    }
    public string FirstName
    {
      get { return m_bds.GetString(m_row, 26); }
    }
    public string LastName
    {
      get { return m_bds.GetString(m_row, 27); }
    }
    public string CheckName
    {
      get { return m_bds.GetString(m_row, 28); }
    }
    public byte[] FingerPrintTemplate1
    {
      // Each template property calls GetBytes on its own column: 29 to 31 for this set and 34 to
      // 36 for the New set. TerminationDate and EmployeeOptionBits sit between the two groups at
      // columns 32 and 33.
      get { return m_bds.GetBytes(m_row, 29); }
    }
    public byte[] FingerPrintTemplate2
    {
      get { return m_bds.GetBytes(m_row, 30); }
    }
    public byte[] FingerPrintTemplate3
    {
      get { return m_bds.GetBytes(m_row, 31); }
    }
    public System.DateTime TerminationDate
    {
      get { return m_bds.GetDateTime(m_row, 32); }
    }
    public string EmployeeOptionBits
    {
      get { return m_bds.GetString(m_row, 33); }
    }
    public byte[] FingerPrintNewTemplate1
    {
      get { return m_bds.GetBytes(m_row, 34); }
    }
    public byte[] FingerPrintNewTemplate2
    {
      get { return m_bds.GetBytes(m_row, 35); }
    }
    public byte[] FingerPrintNewTemplate3
    {
      get { return m_bds.GetBytes(m_row, 36); }
    }
    public byte[] EmailAddress
    {
      // EmailAddress is read as a byte array through GetBytes, not as a string.
      get { return m_bds.GetBytes(m_row, 37); }
    }
    public Int64 EncryptionKeyID
    {
      get { return m_bds.GetInt64(m_row, 38); }
    }
    public int EngageLangId
    {
      get { return m_bds.GetInt32(m_row, 39); }
    }
    public bool AvailableForDelivery
    {
      // Column 40 is the highest ordinal this class reads.
      get { return m_bds.GetBoolean(m_row, 40); }
    }
    public EMPLOYEE(BinaryDataSet bds, int row)
    {
      m_bds = bds;
      m_row = row;
    }
  };
}
