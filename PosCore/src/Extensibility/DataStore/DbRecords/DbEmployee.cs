/*
 * Holds an employee row and the locale information row that it embeds. DbEmployee keeps plain
 * columns, composed keys and three Bits groups, and it exposes named accessors over those bits;
 * only the pending-update flag on Status can be written, and all the others are read-only. Its
 * ReferencesFile covers the employee, employee instance and locale information tables, the last
 * because LocaleInfo embeds a DbLocaleInformation, which answers only for its own table. Both
 * classes report an object number, but only the locale record also reports a name.
 */
using System;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    #region DbEmployee

    public class DbEmployee : DbRecordBase
    {
        public int ObjectNumber;
        /// <summary>
        /// Last, first and check names appear twice: as numeric IDs here and as the string fields
        /// FirstName, LastName and CheckName further down; nothing in this class keeps the two
        /// forms in step.
        /// </summary>
        public long LastNameID;
        public long FirstNameID;
        public long IdNumber;
        public long CheckNameID;
        public int EmplGroup;
        public int EmpLevel;
        public int PcFuncID;
        public DateTime PasswordChanged;
        public bool Locked;
        public int NumFailedLogins;
        /// <summary>
        /// PIN, OldPIN and NewPIN are separate strings, as are IdNumber, OldIdNumber and
        /// NewIdNumber; this class assigns none of them itself.
        /// </summary>
        public string PIN;
        public string OldPIN;
        public string NewPIN;
        public string PayrollID;
        public long NewIdNumber;
        public long OldIdNumber;
        public string FirstName;
        public string LastName;
        public string CheckName;
        /// <summary>
        /// Three current and three new fingerprint templates are held as separate byte arrays, and
        /// each one is null until it is assigned.
        /// </summary>
        public byte[] FingerPrintTemplate1;
        public byte[] FingerPrintTemplate2;
        public byte[] FingerPrintTemplate3;
        public DateTime TerminationDate;
        public byte[] FingerPrintNewTemplate1;
        public byte[] FingerPrintNewTemplate2;
        public byte[] FingerPrintNewTemplate3;
        /// <summary>
        /// EmailAddress is a byte array, not a string, so any text form has to be produced by the
        /// caller.
        /// </summary>
        public byte[] EmailAddress;
        public long EncryptionKeyID;
        public bool AvailableForDelivery;
        public bool Training;
        public int LdsID;
        public int LateGrace;
        public bool BankDeclared;
        public string MyLaborPrivilegeBits;
        public int WsID;
        public int ShiftNumber;
        public int AuthorizeClockInsPriv;
        public int PerformClockInPriv;

        #region Composed Database Record Fields

        public DbKey.EmployeeID EmployeeID = new DbKey.EmployeeID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.LangID LangID = new DbKey.LangID();
        public DbKey.LocaleInfoID LocaleInfoID = new DbKey.LocaleInfoID();
        /// <summary>
        /// Two bits, read by EngageConfiguration at position 1 and by PendingTermination at
        /// position 2.
        /// </summary>
        public Bits EmployeeOptionBits = new Bits(2);
        /// <summary>
        /// EngageLangId uses the DbKey.LangId type, which differs only in letter case from the
        /// DbKey.LangID type used by LangID above; they are two distinct types.
        /// </summary>
        public DbKey.LangId EngageLangId = new DbKey.LangId();
        public DbKey.EmployeeInstanceID EmployeeInstanceID = new DbKey.EmployeeInstanceID();
        public DbKey.EmpClassID EmpClassID = new DbKey.EmpClassID();
        public DbKey.RevCtrID RevCtrID = new DbKey.RevCtrID();
        /// <summary>
        /// Twelve bits; the accessors below read positions 1 through 12, one name for each
        /// position.
        /// </summary>
        public Bits OptionBits = new Bits(12);
        /// <summary>
        /// Two bits; only position 2 has a named accessor, and it is the only flag in this class
        /// that can be set.
        /// </summary>
        public Bits Status = new Bits(2);
        public DbLocaleInformation LocaleInfo = new DbLocaleInformation();

        #endregion Composed Database Record Fields

        #region Bit access

        public bool EngageConfiguration => EmployeeOptionBits.CheckBit(1);
        public bool PendingTermination => EmployeeOptionBits.CheckBit(2);
        public bool GracePrd => OptionBits.CheckBit(1);
        public bool ClearError => OptionBits.CheckBit(2);
        public bool NotrgrpFr => OptionBits.CheckBit(3);
        public bool LdsFastTr => OptionBits.CheckBit(4);
        public bool LdsNoMatch => OptionBits.CheckBit(5);
        public bool CfgSymEdit => OptionBits.CheckBit(6);
        public bool DontDownloadToPosclient => OptionBits.CheckBit(7);
        public bool EnableActivityLog => OptionBits.CheckBit(8);
        public bool DisableOnlinePrompt => OptionBits.CheckBit(9);
        public bool UwsClockInLimits => OptionBits.CheckBit(10);
        public bool UwsClockOutLimits => OptionBits.CheckBit(11);
        public bool SalariedEmployee => OptionBits.CheckBit(12);

        /// <summary>
        /// This is the only write path for bits in this class: assigning true calls SetBit(2) and
        /// assigning false calls ResetBit(2).
        /// </summary>
        public bool EmplDefUpdatedOfflineAndDbUpdatePending
        {
            get => Status.CheckBit(2);
            set
            {
                if (value)
                    Status.SetBit(2);
                else
                    Status.ResetBit(2);
            }
        }

        #endregion Bit access

        /// <summary>
        /// Example: "employee_instance" upper-cases to "EMPLOYEE_INSTANCE" and returns true; args
        /// must not be null because ToUpper is called on it directly.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "EMPLOYEE") return true;
            if (args.ToUpper() == "EMPLOYEE_INSTANCE") return true;
            if (args.ToUpper() == "LOCALE_INFORMATION") return true;
            return false;
        }

        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }
    }

    #endregion DbEmployee

    #region DbLocaleInformation

    /// <summary>
    /// Locale row embedded in DbEmployee.LocaleInfo; it carries an object number, a name and the
    /// decimal and thousands separator strings.
    /// </summary>
    public class DbLocaleInformation : DbRecordBase
    {
        public int ObjectNumber;
        public string DecimalSeparator;
        public string ThousandsSeparator;

        #region Composed Database Record Fields

        public DbKey.LocaleInfoID LocaleInfoID = new DbKey.LocaleInfoID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbStringEntry Name = new DbStringEntry();

        #endregion Composed Database Record Fields

        /// <summary>
        /// Answers only for its own table, unlike DbEmployee, which also lists this table among its
        /// own.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "LOCALE_INFORMATION") return true;
            return false;
        }

        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        public override DbStringEntry GetName()
        {
            return Name;
        }

        public override bool SupportsName()
        {
            return true;
        }
    }

    #endregion DbLocaleInformation
}
