/*
 * Holds one page assignment record: the object numbers of the default pages for sign-in,
 * transaction, training, welcome and hub states. ReferencesFile matches PAGE_ASSIGNMENT in any
 * letter case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbPageAssignment : DbRecordBase
    {

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "PAGE_ASSIGNMENT")
            {
                return true;
            }
            return false;
        }

        public DbKey.PageAssignmentID PageAssignmentID = new DbKey.PageAssignmentID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        /// <summary>
        /// Each default is a plain int object number, not a DbKey.PageID like the one DbPage and
        /// DbPageContentArea use.
        /// </summary>
        public int DefaultSignInPageObjNum; //formerly sgn_in_pg_num
        public int DefaultTransactionPageObjNum; //formerly trn_skn_pg_num
        public int DefaultTrainingPageObjNum; //formerly trn_mde_pg_num
        public int DefaultInTransactionPageObjNum; //formerly idle_trn_pg_num
        public int DefaultWelcomePageObjNum; //formerly te_idle_pg_num
        public int DefaultHubPageObjNum; //formerly te_train_pg_num
        public int DefaultTrainingTransPageObjNum; //formerly trn_idle_pg_num
    }

}
