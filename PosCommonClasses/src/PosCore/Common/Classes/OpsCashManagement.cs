/*
 * Declares, without implementation, the cash-management operations a concrete subclass must
 * supply: starting and ending sessions, opening, closing and reopening tills, assigning employees
 * and tills to workstation drawers, reading balances and cash amounts, and table lookups. Most
 * operations return a CMResult and hand data back through out parameters, often a DataTable; the
 * three till-session methods and GetDrawerCashAmount return int, void or decimal instead.
 * LastError exposes an Exception whose content is left to the implementing class.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;

namespace Elmetor.PosCore.Common.Classes
{
    public abstract class OpsCashManagement
    {
        // Methods
        protected OpsCashManagement()
        {
        }

        public abstract CMResult StartCMSession(string LoginID, bool UsePriviledgeSession);
        public abstract CMResult EndCMSession();
        public abstract CMResult AssignEmployeeToTill(int EmpID, int TillID);
        public abstract CMResult AssignTillToWorkstationDrawer(int WorkstationId, int DrawerId, int TillId);
        public abstract CMResult CloseTill(int TillID);
        /// <summary>
        /// Every out parameter must be assigned by the implementation before any normal return, so
        /// callers always receive a value even when the CMResult reports failure.
        /// </summary>
        public abstract CMResult GetCountItems(out DataTable dataTable);
        public abstract CMResult GetBaseCurrency(out DataTable dataTable);
        public abstract CMResult GetEmployees(int EmpId, out DataTable dataTable, bool CashierOnly);
        public abstract CMResult GetStoreConfiguration(out DataTable dataTable);
        public abstract CMResult GetTillEmployees(int TillID, out DataTable dataTable);
        public abstract CMResult GetTills(DateTime BusinessDay, int TillState, int TillId, out DataTable dataTable);
        public abstract CMResult GetTillTemplates(int TemplateID, int AccountingMethod, string TillName, out DataTable dataTable);
        /// <summary>
        /// Starting balances, like the cash pull amount in VerifyCashPullAmount, travel as strings,
        /// so parsing and formatting are left to the implementation and its callers.
        /// </summary>
        public abstract CMResult GetTillStartingBalance(int TillId, out string TillStartingBalance);
        public abstract CMResult GetWorkstationStatus(int WorkstationID, out DataTable dataTable);
        public abstract CMResult IsEmployeeAssignedToTill(int nEmployeeID, int nTillId, out bool bAssigned);
        public abstract CMResult OpenTill(int TillTemplate, int OfflineTillId, out int TillId);
        public abstract CMResult RemoveTillFromWorkstationDrawer(int WorkstationId, int DrawerId, int TillId);
        public abstract CMResult ReopenTill(int TillID);
        public abstract CMResult SetTillStartingBalance(int TillID, string TillStartBalance);
        public abstract CMResult TillQuickStart(int WorkstationID, int DrawerId, int EmployeeID, out int TillId, out string TillName);
        public abstract CMResult UnassignEmployeeFromTill(int EmpID, int TillID);
        public abstract CMResult TestIncInteger(int AInteger, out int AResult);
        public abstract CMResult SetStateValue(string Name, string StateValue);
        public abstract CMResult VerifyCashPullAmount(int TillID, string CashPullAmount, out bool bAllowed);
        /// <summary>
        /// These three till-session methods are all keyed by hierStrucId, employeeId, workstationId
        /// and drawerId; SaveTillSession additionally takes a tillId.
        /// </summary>
        public abstract int GetTillSession(long hierStrucId, long employeeId, int workstationId, int drawerId);
        public abstract int SaveTillSession(int tillId, long hierStrucId, long employeeId, int workstationId, int drawerId);
        public abstract void EndTillSession(long hierStrucId, long employeeId, int workstationId, int drawerId);
        /// <summary>
        /// Unlike the session methods, this one identifies the employee by an int employeeNumber
        /// rather than a long employeeId.
        /// </summary>
        public abstract decimal GetDrawerCashAmount(int employeeNumber, int workstationId, int drawerId);
        public abstract CMResult CloseWorkstationDrawerTill(int WorkstationId, int DrawerId);

        // Properties
        public abstract Exception LastError { get; }
    }
}
