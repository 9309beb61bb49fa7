/*
 * Holds one employee record: database and object identifiers, and name string IDs next to the name
 * text. It also has group, level and language settings, login lock state, PIN and ID number fields
 * in current, old and new forms, three fingerprint templates and a workstation ID.
 */
using System;

namespace Elmetor.TotalsPosting
{
    public class EmployeeData
    {
        public long EmployeeID { get; set; }
        public long HierStrucID { get; set; }
        public int ObjectNumber { get; set; }
        public long LastNameID { get; set; }
        public long FirstNameID { get; set; }
        public long IdNumber { get; set; }
        public long CheckNameID { get; set; }
        public int EmplGroup { get; set; }
        public int EmpLevel { get; set; }
        public int PcFuncID { get; set; }
        public string Username { get; set; }
        public DateTime PasswordChanged { get; set; }
        public int LangID { get; set; }
        public bool Locked { get; set; }
        public int NumFailedLogins { get; set; }
        public string EMCPreferences { get; set; }
        public long LocaleInfoID { get; set; }
        public string PIN { get; set; }
        public string OldPIN { get; set; }
        public string NewPIN { get; set; }
        public string PayrollID { get; set; }
        public long NewIdNumber { get; set; }
        public long OldIdNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string CheckName { get; set; }
        /// <summary>
        /// The three templates are separate byte arrays with no default, so any of them may be
        /// null.
        /// </summary>
        public byte[] FingerPrintTemplate1 {get; set;}
        public byte[] FingerPrintTemplate2 {get; set;}
        public byte[] FingerPrintTemplate3 {get; set;}
        public bool DontNotify {get; set;}
        public int WorkstationID { get; set; }
    }
}
