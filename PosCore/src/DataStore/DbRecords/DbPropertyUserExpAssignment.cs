/*
 * Loads the USER_EXPERIENCE_ASSIGNMENT row for one hierarchy id into a DbPropertyUserExpAssignment
 * holding two default user-experience object numbers. Create fetches the row itself by HierStrucID
 * instead of reading source. Its fields, table and lookup are the same as those of
 * DbUserExpAssignment.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbPropertyUserExpAssignment : DbRecordBase
    {
        public DbKey.UserExpAssignmentID        UserExpAssignmentID;
        public DbKey.HierStrucID                HierStrucID;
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
        /// When no row matches id, the record comes back with default keys and both object numbers
        /// at 0 rather than throwing.
        /// </summary>
        internal static DbPropertyUserExpAssignment Create(DataStoreClient ds, long id, object source)
        {
            DbPropertyUserExpAssignment retVal = new DbPropertyUserExpAssignment();
            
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
