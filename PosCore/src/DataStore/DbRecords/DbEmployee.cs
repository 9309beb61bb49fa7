/*
 * Assembles one employee view from three raw records. These are the employee record, the employee
 * instance found by the employee ID, and the locale information found by the employee's
 * LocaleInfoID. Create copies the employee fields and fills the instance and locale fields only
 * when those records exist, leaving defaults otherwise. It then calls AfterCreate to build the
 * timeclock privilege object from the labor privilege string. The name properties combine first,
 * last and check names in fixed fallback orders for display. The boolean properties read single
 * bits from EmployeeOptionBits, the instance OptionBits and Status.
 */
using System;
using EMC.Data.Constants;
using System.Collections.Generic;
using System.Diagnostics;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.EGateway.Constants;
using Elmetor.PosCore.Common.Classes;
using System.Xml.Serialization;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    [DebuggerDisplay("{ToString()}")]
    public class DbEmployee : DbRecordBase
    {
        /// <summary>
        /// Null until AfterCreate runs; Create always calls it last.
        /// </summary>
        public DbTimeclockPrivilege TimeclockPrivilege;
        public DbKey.EmployeeID EmployeeID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public long LastNameID;
        public long FirstNameID;
        public long IdNumber;
        public long CheckNameID;
        public int EmplGroup;
        public int EmpLevel;
        public int PcFuncID;
        public DateTime PasswordChanged;
        public DbKey.LangID LangID;
        public bool Locked;
        public int NumFailedLogins;
        public DbKey.LocaleInfoID LocaleInfoID;
        public string PIN;
        public string OldPIN;
        public string NewPIN;
        public string PayrollID;
        public long NewIdNumber;
        public long OldIdNumber;
        public string FirstName;
        public string LastName;
        public string CheckName;
        public byte[] FingerPrintTemplate1;
        public byte[] FingerPrintTemplate2;
        public byte[] FingerPrintTemplate3;
        public DateTime TerminationDate;
        /// <summary>
        /// Create always replaces this from the raw employee record.
        /// </summary>
        public Bits EmployeeOptionBits = new Bits(2);
        public byte[] FingerPrintNewTemplate1;
        public byte[] FingerPrintNewTemplate2;
        public byte[] FingerPrintNewTemplate3;
        public byte[] EmailAddress;
        public long EncryptionKeyID;
        public DbKey.LangId EngageLangId;
        public bool AvailableForDelivery;
        public DbKey.EmployeeInstanceID EmployeeInstanceID;
        public DbKey.EmpClassID EmpClassID;
        public DbKey.RevCtrID RevCtrID;
        /// <summary>
        /// This default and the Status default below survive only when Create finds no instance
        /// record.
        /// </summary>
        public Bits OptionBits = new Bits(12);
        public bool Training;
        public int LdsID;
        public int LateGrace;
        public Bits Status = new Bits(2);
        public bool BankDeclared;
        /// <summary>
        /// Stays null when there is no instance record. AfterCreate still passes it on.
        /// </summary>
        public string MyLaborPrivilegeBits;
        public int WsID;
        public int ShiftNumber;
        public int AuthorizeClockInsPriv;
        public int PerformClockInPriv;
        /// <summary>
        /// Left as constructed when no locale record matches LocaleInfoID.
        /// </summary>
        public DbLocaleInformation LocaleInfo = new DbLocaleInformation();

        /// <summary>
        /// Excluded from XML serialization. Create does not fill it; it is only initialized empty.
        /// </summary>
        [XmlIgnore]
        public Dictionary<DbKey.CmReceptacleTemplateID, Dictionary<DbKey.CmItemID, Decimal>> CurrentCashPullThresholdValues = new Dictionary<DbKey.CmReceptacleTemplateID,Dictionary<DbKey.CmItemID,decimal>>();

        /// <summary>
        /// Although passed by ref, the privilege constructor just copies the string. Later changes
        /// to MyLaborPrivilegeBits are not seen until this method runs again.
        /// </summary>
        internal void AfterCreate()
        {
            TimeclockPrivilege = new DbTimeclockPrivilege(ref MyLaborPrivilegeBits);
        }

        /// <summary>
        /// Null parts go through BlankIfNull, and the ", " separator is always present, even when
        /// both names are missing.
        /// </summary>
        public string FullName
        {
            get
            {
                return StringUtils.BlankIfNull(LastName) + ", " + StringUtils.BlankIfNull(FirstName);
            }
        }

        /// <summary>
        /// No null handling here; concatenation treats null as empty, so a missing first name
        /// leaves a leading space.
        /// </summary>
        internal string FirstNamePlusLastName
        {
            get
            {
                return FirstName + " " + LastName;
            }
        }

        internal string NumPlusLastName
        {
            get
            {
                return string.Format("{0} {1}", ObjectNumber, StringUtils.BlankIfNull(LastName));
            }
        }

        internal string NumPlusFirstName
        {
            get
            {
                return string.Format("{0} {1}", ObjectNumber, StringUtils.BlankIfNull(FirstName));
            }
        }

        /// <summary>
        /// Example: ObjectNumber 12, LastName "L" and FirstName "F" give "12 L, F".
        /// </summary>
        internal string NumPlusFullName
        {
            get
            {
                return string.Format("{0} {1}", ObjectNumber, StringUtils.BlankIfNull(FullName));
            }
        }

        /// <summary>
        /// Uses the check-name fallback order below, so a blank check name falls to the first name
        /// and then the last name.
        /// </summary>
        internal string NumPlusCheckName
        {
            get
            {
                return string.Format("{0} {1}", ObjectNumber, CheckNameOrFirstNameOrLastName);
            }
        }


        internal string CheckNameOrFirstNameOrLastName
        {
            get
            {
                // Use CheckName if available,
                // otherwise Use FirstName
                // otherwise Use LastName

                if (!StringUtils.IsBlank(this.CheckName))
                {
                    return this.CheckName;
                }
                else if (!StringUtils.IsBlank(this.FirstName))
                {
                    return this.FirstName;
                }
                else if (!StringUtils.IsBlank(this.LastName))
                {
                    return this.LastName;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Unlike FullName, the comma has no space. Example: a blank CheckName with LastName "L"
        /// and FirstName "F" gives "L,F". With only FirstName set, the result is "F".
        /// </summary>
        internal string CheckNameOrLastNameCommaFirstName
        {
            get
            {
                // Use CheckName if available,
                // Use LastName, FirstName if both are available
                // else Use any additional name available

                if (!StringUtils.IsBlank(this.CheckName))
                {
                    return this.CheckName;
                }
                else if (!StringUtils.IsBlank(this.FirstName) &&
                         !StringUtils.IsBlank(this.LastName))
                {
                    return (this.LastName + "," + this.FirstName);
                }
                else if (!StringUtils.IsBlank(this.FirstName))
                {
                    return this.FirstName;
                }
                else if (!StringUtils.IsBlank(this.LastName))
                {
                    return this.LastName;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Used by the DebuggerDisplay attribute, so the debugger shows ID, object number and
        /// names.
        /// </summary>
        public override string ToString()
        {
            return "ID:" + this.EmployeeID.ToString() +
                   " Obj:" + this.ObjectNumber.ToString() +
                   " " + this.FirstNamePlusLastName;
        }

        /// <summary>
        /// Reads bit 1 of EmployeeOptionBits; PendingTermination reads bit 2 of the same bits.
        /// </summary>
        public bool EngageConfiguration
        {
            get { return EmployeeOptionBits.CheckBit(1); }
        }


        /// <summary>
        /// Reloads only the employee file; ReloadInstance reloads only the instance file.
        /// </summary>
        public static void ReloadFile(DataStoreClient ds)
        {
            ds.ReloadFile(RawFile.EMPLOYEE);
        }

        public static void ReloadInstance(DataStoreClient ds)
        {
            ds.ReloadFile(RawFile.EMPLOYEE_INSTANCE);
        }

        public bool PendingTermination
        {
            get { return EmployeeOptionBits.CheckBit(2); }
        }

        /// <summary>
        /// The properties from here to SalariedEmployee read bits 1 through 12 of the instance
        /// OptionBits, one bit each.
        /// </summary>
        public bool GracePrd
        {
            get { return OptionBits.CheckBit(1); }
        }
        public bool ClearError
        {
            get { return OptionBits.CheckBit(2); }
        }
        public bool NotrgrpFr
        {
            get { return OptionBits.CheckBit(3); }
        }
        public bool LdsFastTr
        {
            get { return OptionBits.CheckBit(4); }
        }
        public bool LdsNoMatch
        {
            get { return OptionBits.CheckBit(5); }
        }
        public bool CfgSymEdit
        {
            get { return OptionBits.CheckBit(6); }
        }

        public bool DontDownloadToPosclient
        {
            get { return OptionBits.CheckBit(7); }
        }
        public bool EnableActivityLog
        {
            get { return OptionBits.CheckBit(8); }
        }
        public bool DisableOnlinePrompt
        {
            get { return OptionBits.CheckBit(9); }
        }
        public bool UwsClockInLimits
        {
            get { return OptionBits.CheckBit(10); }
        }
        public bool UwsClockOutLimits
        {
            get { return OptionBits.CheckBit(11); }
        }

        public bool SalariedEmployee
        {
            get { return OptionBits.CheckBit(12); }
        }

        /// <summary>
        /// The only writable flag. It sets or clears bit 2 of this object's Status, which Create
        /// overwrites when it reads an instance record.
        /// </summary>
        public bool EmplDefUpdatedOfflineAndDbUpdatePending
        {
            get { return Status.CheckBit(2);}
            set
            {
                if (value) Status.SetBit(2);
                else Status.ResetBit(2);
            }
        }

        /// <summary>
        /// Includes the locale information file because Create copies locale fields into
        /// LocaleInfo.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == RawFile.EMPLOYEE)
            {
                return true;
            }

            if (args.ToUpper() == RawFile.EMPLOYEE_INSTANCE)
            {
                return true;
            }

            if (args.ToUpper() == RawFile.LOCALE_INFORMATION)
            {
                return true;
            }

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

        /// <summary>
        /// source must be a raw EMPLOYEE record, or PartNotFound is thrown. The instance lookup
        /// below uses the employeeID parameter, not the ID read from source.
        /// </summary>
        internal static DbEmployee Create(DataStoreClient ds, long employeeID, object source)
        {
            DbEmployee dbEmployee = new DbEmployee();
            if (source is RawRecords.EMPLOYEE)
            {
                RawRecords.EMPLOYEE employee = (RawRecords.EMPLOYEE)source;
                dbEmployee.EmployeeID = new DbKey.EmployeeID(employee.EmployeeID);
                dbEmployee.HierStrucID = new DbKey.HierStrucID(employee.HierStrucID);
                dbEmployee.ObjectNumber = employee.ObjectNumber;
                dbEmployee.LastNameID = employee.LastNameID;
                dbEmployee.FirstNameID = employee.FirstNameID;
                dbEmployee.IdNumber = employee.IdNumber;
                dbEmployee.CheckNameID = employee.CheckNameID;
                dbEmployee.EmplGroup = employee.EmplGroup;
                dbEmployee.EmpLevel = employee.EmpLevel;
                dbEmployee.PcFuncID = employee.PcFuncID;
                dbEmployee.PasswordChanged = employee.PasswordChanged;
                dbEmployee.LangID = new DbKey.LangID(employee.LangID);
                dbEmployee.Locked = employee.Locked;
                dbEmployee.NumFailedLogins = employee.NumFailedLogins;
                dbEmployee.LocaleInfoID = new DbKey.LocaleInfoID(employee.LocaleInfoID);
                dbEmployee.PIN = employee.PIN;
                dbEmployee.OldPIN = employee.OldPIN;
                dbEmployee.NewPIN = employee.NewPIN;
                dbEmployee.PayrollID = employee.PayrollID;
                dbEmployee.NewIdNumber = employee.NewIdNumber;
                dbEmployee.OldIdNumber = employee.OldIdNumber;
                dbEmployee.FirstName = employee.FirstName;
                dbEmployee.LastName = employee.LastName;
                dbEmployee.CheckName = employee.CheckName;
                dbEmployee.FingerPrintTemplate1 = employee.FingerPrintTemplate1;
                dbEmployee.FingerPrintTemplate2 = employee.FingerPrintTemplate2;
                dbEmployee.FingerPrintTemplate3 = employee.FingerPrintTemplate3;
                dbEmployee.TerminationDate = employee.TerminationDate;
                dbEmployee.EmployeeOptionBits = new Bits(employee.EmployeeOptionBits);
                dbEmployee.FingerPrintNewTemplate1 = employee.FingerPrintNewTemplate1;
                dbEmployee.FingerPrintNewTemplate2 = employee.FingerPrintNewTemplate2;
                dbEmployee.FingerPrintNewTemplate3 = employee.FingerPrintNewTemplate3;
                dbEmployee.EmailAddress = employee.EmailAddress;
                dbEmployee.EncryptionKeyID = employee.EncryptionKeyID;
                dbEmployee.EngageLangId = new DbKey.LangId(employee.EngageLangId);
                dbEmployee.AvailableForDelivery = employee.AvailableForDelivery;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, RawFile.EMPLOYEE, RawFileType.EMPLOYEE);
            }

            // A missing instance is not an error; the instance fields keep their defaults.
            RawRecords.EMPLOYEE_INSTANCE employeeInstance = ds.Find_EMPLOYEE_INSTANCE_By_EmployeeID(employeeID);
            if (employeeInstance != null)
            {
                dbEmployee.EmployeeInstanceID = new DbKey.EmployeeInstanceID(employeeInstance.EmployeeInstanceID);
                dbEmployee.EmpClassID = new DbKey.EmpClassID(employeeInstance.EmpClassID);
                dbEmployee.RevCtrID = new DbKey.RevCtrID(employeeInstance.RevCtrID);
                dbEmployee.OptionBits = new Bits(employeeInstance.OptionBits);
                dbEmployee.Training = employeeInstance.Training;
                dbEmployee.LdsID = employeeInstance.LdsID;
                dbEmployee.LateGrace = employeeInstance.LateGrace;
                dbEmployee.Status = new Bits(employeeInstance.Status);
                dbEmployee.BankDeclared = employeeInstance.BankDeclared;
                dbEmployee.MyLaborPrivilegeBits = employeeInstance.MyLaborPrivilegeBits;
                dbEmployee.WsID = employeeInstance.WsID;
                dbEmployee.ShiftNumber = employeeInstance.ShiftNumber;
                dbEmployee.AuthorizeClockInsPriv = employeeInstance.AuthorizeClockInsPriv;
                dbEmployee.PerformClockInPriv = employeeInstance.PerformClockInPriv;
            }

            // The locale lookup uses the key just copied from the employee record, cast to int.
            RawRecords.LOCALE_INFORMATION localeInformation = ds.Find_LOCALE_INFORMATION_By_LocaleInfoID((int)dbEmployee.LocaleInfoID);
            if (localeInformation != null)
            {
                dbEmployee.LocaleInfo.LocaleInfoID = new DbKey.LocaleInfoID(localeInformation.LocaleInfoID);
                dbEmployee.LocaleInfo.HierStrucID = new DbKey.HierStrucID(localeInformation.HierStrucID);
                dbEmployee.LocaleInfo.Name.Initialize(ds, localeInformation.NameID);
                dbEmployee.LocaleInfo.ObjectNumber = localeInformation.ObjectNumber;
                dbEmployee.LocaleInfo.DecimalSeparator = localeInformation.DecimalSeparator;
                dbEmployee.LocaleInfo.ThousandsSeparator = localeInformation.ThousandsSeparator;
            }

            // Must run after the instance fields are copied, so the privilege object sees the
            // loaded MyLaborPrivilegeBits.
            dbEmployee.AfterCreate();

            return dbEmployee;
        }
    }
}
