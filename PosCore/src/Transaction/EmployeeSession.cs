using System.Linq;
using Elmetor.PosCore.Transaction;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.Transaction
{
    /// <summary>
    /// This object manages all information related to an employee who has been signed in
    /// to the system at any level of access. This object will be used in all state objects
    /// in the system.
    /// </summary>
    public class EmployeeSession
    {
        /// <summary>
        /// Signed-in state rests on _employee; _clockedIn only counts while an employee is set.
        /// </summary>
        private DbEmployee _employee;
        private bool _clockedIn;

        public EmployeeSession()
        {
            // Starts with an empty operator record so Operator is not null before anyone signs in;
            // OperatorActive and OperatorId read it without a null check.
            Operator = new DbOperator();
        }

        /// <summary>
        /// Executives can query the employee that is currently logged in using the get
        /// implementation below. However, it is strongly recommended to use the
        /// read definitions method instead.
        /// </summary>
        public DbEmployee Employee
        {
            get { return _employee; }
            // Signing out (assigning null) also clears the clock-in flag, so a later sign-in never
            // inherits it.
            set
            {
                _employee = value;
                if (_employee == null)
                    _clockedIn = false;
            }
        }
        /// <summary>
        /// Executives can query the employee class for the employee that is currently
        /// logged in using the get implementation below. However it is strongly recommended
        /// to use the read definitions method instead.
        /// </summary>
        public DbEmployeeClass EmployeeClass { get; set; }
        /// <summary>
        /// Executives can query the role privileges for the employee that is currently
        /// logged in using the get implementation below. However it is strongly recommended
        /// to use the read definitions method instead.
        /// </summary>
        public DbRolePrivilegeSet RolePrivileges { get; set; }
        /// <summary>
        /// Executives can query the operator for the employee that is currently
        /// logged in using the get implementation below. However it is strongly recommended
        /// to use the read definitions method instead.
        /// </summary>
        public DbOperator Operator { get; set; }

        /// <summary>
        /// Executives can query the cashier information about the employee that is 
        /// currently logged in using the get implementation below. However it is strongly recommended
        /// to use the read definitions method instead.
        /// </summary>
        public DbCashier Cashier { get; set; }

        public DbLocaleInformation LocaleInfo { get; set; }
        /// <summary>
        /// This method will read all of the defintions for an employeee from the
        /// datastore. This information is normally required a few time during a 
        /// transaction. Reading these definitions on each event would be a
        /// waste of resources.
        /// </summary>
        /// <param name="dataStore">Client connection to the data store.</param>
        /// <param name="employeeID">The employee ID of the employee that logged in.</param>
        /// <returns>True when all operations are a success</returns>
        public bool ReadDefinitions(DataStoreClient dataStore, EmployeeID employeeID)
        {
           
            Employee = dataStore.ReadEmployeeByID(employeeID);
            if (Employee == null)
                return false;

           
            EmployeeClass = dataStore.ReadEmployeeClassByID(Employee.EmpClassID);
            if (EmployeeClass == null)
                return false;


            RolePrivileges = dataStore.ReadRolePrivilegesByEmployee(employeeID);

            if (RolePrivileges == null)
                return false;


            LocaleInfo = dataStore.ReadLocaleInfoByID(Employee.LocaleInfoID);

            return true;
        }

        public void ChangeRvc(RevCtrID rvcId, DbOperator optr, DbCashier cashier)
        {
            // Throws if no employee is signed in.
            Employee.RevCtrID = rvcId;
            Operator = optr;
            Cashier = cashier;
        }

        /// <summary>
        /// Get method to query whether an employee is currently signed in or not at 
        /// any level of access. 
        /// </summary>
        public bool EmployeeSignedIn
        {
            get { return Employee != null; }
        }

        /// <summary>
        /// Get method used to query whether an employee is currently clocked in.
        /// Employee clocked in is independent of an employee being signed in.
        /// They can be either.
        /// </summary>
        public bool ClockedIn
        {
            get { return _clockedIn && Employee != null; }
            // Clocking in without a signed-in employee is silently stored as false.
            set
            {
                if (Employee != null)
                    _clockedIn = value;
                else
                    _clockedIn = false;
            }
        }
        /// <summary>
        /// Get method used to query whether an employee has the level of
        /// access at cashier.
        /// </summary>
        public bool CashierActive
        {
            get
            {
                return EmployeeSignedIn && Cashier != null;
            }
        }
        /// <summary>
        /// Get method used to query whether an employee has the level of
        /// access at operator.
        /// </summary>
        public bool OperatorActive
        {
            get
            {
                // An operator ID of 0 means no operator level, as with the empty record set in the
                // constructor.
                return EmployeeSignedIn && (long)Operator.OperatorID != 0;
            }
        }

        public bool EmployeeTrainingMode { get; private set; }

        /// <summary>
        /// Re-reads the employee from the data store instead of trusting the cached record, so a
        /// training flag changed since sign-in is picked up. False when nobody is signed in or the
        /// read fails.
        /// </summary>
        public void DetermineEmployeeTrainingMode(DataStoreClient DS)
        {
            EmployeeTrainingMode = false;
            if (Employee == null)
            {
                return;
            }
            DbEmployee employee = DS.ReadEmployeeByID(Employee.EmployeeID);
            if (employee == null)
            {
                return;
            }
            EmployeeTrainingMode = employee.Training;
        }

        public int CashierNumber
        {
            get
            {
                // Gives 0 when the employee has no cashier.
                if (Cashier != null)
                    return Cashier.ObjectNumber;
                else
                    return 0;
            }
        }
        public CashierID CashierId
        {
            get
            {
                if (Cashier != null)
                    return Cashier.CashierID;
                else
                    return default(CashierID);
            }
        }

        /// <summary>
        /// Uses the field directly and falls back to the default ID when nobody is signed in.
        /// </summary>
        internal EmployeeID EmployeeId
        {
            get
            {
                return _employee != null
                    ? _employee.EmployeeID
                    : default(EmployeeID);
            }
        }

        internal OperatorID OperatorId
        {
            get { return Operator.OperatorID; }
        }

        /// <summary>
        /// Also re-reads the employee, so BankDeclared reflects the data store at call time; false
        /// when nobody is signed in or the employee is missing.
        /// </summary>
        public bool BankEntryRequired(DataStoreClient DS)
        {
            if (Employee == null)
            {
                return false;
            }
            DbEmployee employee = DS.ReadEmployeeByID(Employee.EmployeeID);
            if (employee == null)
            {
                return false;
            }
            return employee.BankDeclared;
        }

        public static string HotFix_Marker9e = "147688 A employee with no operator file trying to begin a check crashes service host";

    }

}
