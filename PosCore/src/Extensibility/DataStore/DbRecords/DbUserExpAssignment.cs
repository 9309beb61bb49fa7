/*
 * Holds one user experience assignment under a HierStrucID: the default user experience object
 * numbers for general use and for KDS. ReferencesFile matches USER_EXPERIENCE_ASSIGNMENT in any
 * letter case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbUserExpAssignment : DbRecordBase
    {
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "USER_EXPERIENCE_ASSIGNMENT")
            {
                return true;
            }
            return false;
        }

        public DbKey.UserExpAssignmentID UserExpAssignmentID = new DbKey.UserExpAssignmentID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        /// <summary>
        /// Both defaults are plain int object numbers, not keys.
        /// </summary>
        public int DefaultUserExpObjectNumber; //formerly usr_exp_num;
        public int DefaultKdsUserExpObjectNumber; //formerly kds_usr_exp_num
    }

}
