/*
 * Gives read-only typed access to one row of a BinaryDataSet by mapping columns 0 to 40 onto
 * properties. Each getter calls the data set with the stored row and a hard-coded column, so
 * values are fetched on demand and nothing is kept in this object. Columns 13 to 15 are not
 * exposed. The read types vary per column and include DateTime, Boolean and byte array reads.
 */
using System;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class EMPLOYEE
    {
        /// <summary>
        /// Data set that every property reads from; only a reference is kept.
        /// </summary>
        private BinaryDataSet m_bds;
        private int m_row;

        public long EmployeeID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }

        /// <summary>
        /// Names appear twice: LastNameID, FirstNameID and CheckNameID are long values in columns
        /// 3, 4 and 6, while LastName, FirstName and CheckName are strings in columns 27, 26 and
        /// 28.
        /// </summary>
        public long LastNameID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }

        public long FirstNameID
        {
            get { return m_bds.GetInt64(m_row, 4); }
        }

        public long IdNumber
        {
            get { return m_bds.GetInt64(m_row, 5); }
        }

        public long CheckNameID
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

        public DateTime PasswordChanged
        {
            get { return m_bds.GetDateTime(m_row, 11); }
        }

        public int LangID
        {
            get { return m_bds.GetInt32(m_row, 12); }
        }

        /// <summary>
        /// Locked jumps to column 16 because columns 13 to 15 are skipped after LangID at column
        /// 12.
        /// </summary>
        public bool Locked
        {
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

        /// <summary>
        /// PIN, OldPIN and NewPIN are returned as the stored strings, with no transformation in
        /// this class.
        /// </summary>
        public string PIN
        {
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

        /// <summary>
        /// NewIdNumber and OldIdNumber in columns 24 and 25 are read alongside IdNumber in column
        /// 5, and this class does not reconcile the three.
        /// </summary>
        public long NewIdNumber
        {
            get { return m_bds.GetInt64(m_row, 24); }
        }

        public long OldIdNumber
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

        /// <summary>
        /// The fingerprint templates and EmailAddress come back as byte arrays from GetBytes, and
        /// no decoding is done here.
        /// </summary>
        public byte[] FingerPrintTemplate1
        {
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

        public DateTime TerminationDate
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
            get { return m_bds.GetBytes(m_row, 37); }
        }

        /// <summary>
        /// EncryptionKeyID is read on its own; nothing here links it to any other column.
        /// </summary>
        public long EncryptionKeyID
        {
            get { return m_bds.GetInt64(m_row, 38); }
        }

        public int EngageLangId
        {
            get { return m_bds.GetInt32(m_row, 39); }
        }

        public bool AvailableForDelivery
        {
            get { return m_bds.GetBoolean(m_row, 40); }
        }
        
        /// <summary>
        /// Stores both arguments without checks. A null data set throws NullReferenceException only
        /// when a property is first read.
        /// </summary>
        public EMPLOYEE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
