/*
 * Builds a DbEmployee from a raw EMPLOYEE record, then fills in optional data from the employee's
 * EMPLOYEE_INSTANCE and LOCALE_INFORMATION records. The employee record comes from source when it
 * has the right type; otherwise it comes from a lookup by the 64-bit employeeID, which throws
 * PartNotFound on a miss. The instance and locale lookups never throw; a miss simply leaves those
 * fields with the values the new DbEmployee starts with.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbEmployeeFactory {
        internal static DbEmployee Create(DataStoreClient ds, long employeeID, object source)
        {
            var retval = new DbEmployee();

            RawRecords.EMPLOYEE r = null;
            if (source is RawRecords.EMPLOYEE)
            {
                r = ((RawRecords.EMPLOYEE)source);
            }
            else if ((r = ds.Find_EMPLOYEE_By_EmployeeID(employeeID)) == null)
            {
                // received request to create with key we can't find...
                string message = "'Find_EMPLOYEE_By_EmployeeID( employeeID )' called with " + employeeID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.EMPLOYEE);
            }

            // Translate raw record into DB object.
            retval.EmployeeID = new DbKey.EmployeeID(r.EmployeeID);
            retval.HierStrucID = new DbKey.HierStrucID(r.HierStrucID);
            retval.ObjectNumber = r.ObjectNumber;
            // Name IDs are copied as plain values, while the text names FirstName, LastName and
            // CheckName are copied separately below; none of them is initialized from the data
            // store here.
            retval.LastNameID = r.LastNameID;
            retval.FirstNameID = r.FirstNameID;
            retval.IdNumber = r.IdNumber;
            retval.CheckNameID = r.CheckNameID;
            retval.EmplGroup = r.EmplGroup;
            retval.EmpLevel = r.EmpLevel;
            retval.PcFuncID = r.PcFuncID;
            retval.PasswordChanged = r.PasswordChanged;
            retval.LangID = new DbKey.LangID(r.LangID);
            retval.Locked = r.Locked;
            retval.NumFailedLogins = r.NumFailedLogins;
            retval.LocaleInfoID = new DbKey.LocaleInfoID(r.LocaleInfoID);
            // The current, old and new PIN and ID number values are copied as they are, with no
            // comparison or validation between them.
            retval.PIN = r.PIN;
            retval.OldPIN = r.OldPIN;
            retval.NewPIN = r.NewPIN;
            retval.PayrollID = r.PayrollID;
            retval.NewIdNumber = r.NewIdNumber;
            retval.OldIdNumber = r.OldIdNumber;
            retval.FirstName = r.FirstName;
            retval.LastName = r.LastName;
            retval.CheckName = r.CheckName;
            retval.FingerPrintTemplate1 = r.FingerPrintTemplate1;
            retval.FingerPrintTemplate2 = r.FingerPrintTemplate2;
            retval.FingerPrintTemplate3 = r.FingerPrintTemplate3;
            retval.TerminationDate = r.TerminationDate;
            retval.EmployeeOptionBits = new Bits(r.EmployeeOptionBits);
            retval.FingerPrintNewTemplate1 = r.FingerPrintNewTemplate1;
            retval.FingerPrintNewTemplate2 = r.FingerPrintNewTemplate2;
            retval.FingerPrintNewTemplate3 = r.FingerPrintNewTemplate3;
            retval.EmailAddress = r.EmailAddress;
            retval.EncryptionKeyID = r.EncryptionKeyID;
            retval.EngageLangId = new DbKey.LangId(r.EngageLangId);
            retval.AvailableForDelivery = r.AvailableForDelivery;
            // The instance is found by the employeeID argument rather than by r.EmployeeID, so a
            // supplied source record needs a matching argument to pick up its own instance data.
            var ri = ds.Find_EMPLOYEE_INSTANCE_By_EmployeeID(employeeID);
            if (ri != null)
            {
                retval.EmployeeInstanceID = new DbKey.EmployeeInstanceID(ri.EmployeeInstanceID);
                retval.EmpClassID = new DbKey.EmpClassID(ri.EmpClassID);
                retval.RevCtrID = new DbKey.RevCtrID(ri.RevCtrID);
                retval.OptionBits = new Bits(ri.OptionBits);
                retval.Training = ri.Training;
                retval.LdsID = ri.LdsID;
                retval.LateGrace = ri.LateGrace;
                // Status is wrapped in Bits like the option fields, whereas MyLaborPrivilegeBits
                // is copied as a raw value.
                retval.Status = new Bits(ri.Status);
                retval.BankDeclared = ri.BankDeclared;
                retval.MyLaborPrivilegeBits = ri.MyLaborPrivilegeBits;
                retval.WsID = ri.WsID;
                retval.ShiftNumber = ri.ShiftNumber;
                retval.AuthorizeClockInsPriv = ri.AuthorizeClockInsPriv;
                retval.PerformClockInPriv = ri.PerformClockInPriv;
            }
            // The locale lookup uses the LocaleInfoID taken from the employee record itself, so it
            // does not depend on the instance lookup above.
            var rl = ds.Find_LOCALE_INFORMATION_By_LocaleInfoID((int)retval.LocaleInfoID);
            if (rl != null)
            {
                // These copies repeat the mapping in DbLocaleInformationFactory.Create, so a new
                // locale field must be added in both places.
                retval.LocaleInfo.LocaleInfoID = new DbKey.LocaleInfoID(rl.LocaleInfoID);
                retval.LocaleInfo.HierStrucID = new DbKey.HierStrucID(rl.HierStrucID);
                retval.LocaleInfo.Name.Initialize(ds, rl.NameID);
                retval.LocaleInfo.ObjectNumber = rl.ObjectNumber;
                retval.LocaleInfo.DecimalSeparator = rl.DecimalSeparator;
                retval.LocaleInfo.ThousandsSeparator = rl.ThousandsSeparator;
            }
            return retval;
        }
    }
}
