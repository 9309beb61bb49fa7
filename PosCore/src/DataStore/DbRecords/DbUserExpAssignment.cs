/*
 * Reads the USER_EXPERIENCE_ASSIGNMENT row for a hierarchy id into a DbUserExpAssignment with its
 * two default user-experience object numbers; the fields and lookup match
 * DbPropertyUserExpAssignment exactly.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbUserExpAssignment : DbRecordBase
    {
        public DbKey.UserExpAssignmentID        UserExpAssignmentID;
        public DbKey.HierStrucID                HierStrucID;
        /// <summary>
        /// Both are plain object numbers, each 0 when no row was found.
        /// </summary>
        public int                              DefaultUserExpObjectNumber;
        public int                              DefaultKdsUserExpObjectNumber;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "USER_EXPERIENCE_ASSIGNMENT")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The row comes from a lookup by id as a HierStrucID rather than from source. A missing
        /// row yields a record with default keys instead of an exception.
        /// </summary>
        internal static DbUserExpAssignment Create(DataStoreClient ds, long id, object source)
        {
            DbUserExpAssignment retVal = new DbUserExpAssignment();
            
            USER_EXPERIENCE_ASSIGNMENT Raw_UserExpAssignment = ds.Find_USER_EXPERIENCE_ASSIGNMENT_By_HierStrucID(id);

            if (Raw_UserExpAssignment != null)
            {
                retVal.UserExpAssignmentID                    = new DbKey.UserExpAssignmentID(Raw_UserExpAssignment.UserExpAssignmentID);
                retVal.HierStrucID                            = new DbKey.HierStrucID(Raw_UserExpAssignment.HierStrucID);
                retVal.DefaultUserExpObjectNumber             = Raw_UserExpAssignment.DefaultUserExpObjectNumber;
                retVal.DefaultKdsUserExpObjectNumber          = Raw_UserExpAssignment.DefaultKdsUserExpObjectNumber;
            }

            return retVal;
        }
    }
}
