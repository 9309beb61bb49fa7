/*
 * Loads the PAGE_ASSIGNMENT row for one hierarchy id and copies its default page object numbers
 * into a DbPageAssignment. Other record types here are built from a passed-in raw row, but this
 * Create fetches its row through the data store by HierStrucID. A missing row yields an empty
 * record instead of an exception.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbPageAssignment : DbRecordBase
    {
        public DbKey.PageAssignmentID     PageAssignmentID;
        public DbKey.HierStrucID          HierStrucID;
        /// <summary>
        /// Plain object numbers copied from the raw row; each is 0 when no row was found.
        /// </summary>
        public int                        DefaultSignInPageObjNum;
        public int                        DefaultTransactionPageObjNum;
        public int                        DefaultTrainingPageObjNum;
        public int                        DefaultInTransactionPageObjNum;
        public int                        DefaultWelcomePageObjNum;
        public int                        DefaultHubPageObjNum;
        public int                        DefaultTrainingTransPageObjNum;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "PAGE_ASSIGNMENT")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The id goes to the lookup as a HierStrucID, so callers pass the hierarchy id, not a
        /// PageAssignmentID. The row comes from that lookup rather than from source. When no row
        /// matches, the keys keep their defaults and every object number is 0.
        /// </summary>
        internal static DbPageAssignment Create(DataStoreClient ds, long id, object source)
        {
            DbPageAssignment retVal = new DbPageAssignment();

            PAGE_ASSIGNMENT Raw_PageAssignment = ds.Find_PAGE_ASSIGNMENT_By_HierStrucID(id);

            if (Raw_PageAssignment != null)
            {
                retVal.PageAssignmentID                     = new DbKey.PageAssignmentID(Raw_PageAssignment.PageAssignmentID);
                retVal.HierStrucID                          = new DbKey.HierStrucID(Raw_PageAssignment.HierStrucID);
                retVal.DefaultSignInPageObjNum              = Raw_PageAssignment.DefaultSignInPageObjNum;
                retVal.DefaultTransactionPageObjNum         = Raw_PageAssignment.DefaultTransactionPageObjNum;
                retVal.DefaultTrainingPageObjNum            = Raw_PageAssignment.DefaultTrainingPageObjNum;
                retVal.DefaultInTransactionPageObjNum       = Raw_PageAssignment.DefaultInTransactionPageObjNum;
                retVal.DefaultWelcomePageObjNum             = Raw_PageAssignment.DefaultWelcomePageObjNum;
                retVal.DefaultHubPageObjNum                 = Raw_PageAssignment.DefaultHubPageObjNum;
                retVal.DefaultTrainingTransPageObjNum       = Raw_PageAssignment.DefaultTrainingTransPageObjNum;
            }

            return retVal;
        }
    }
}
