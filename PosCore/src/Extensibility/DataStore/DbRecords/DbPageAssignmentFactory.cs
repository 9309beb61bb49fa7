/*
 * Loads the PAGE_ASSIGNMENT record for a hierarchy node into a DbPageAssignment, copying its ids
 * and the default page object numbers for the sign-in, transaction, training, in-transaction,
 * welcome, hub and training-transaction pages.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbPageAssignmentFactory
    {
        internal static DbPageAssignment Create( DataStoreClient ds, 
                                                 long            id,
                                                 object          source )
        {
            DbPageAssignment cLocalDbRecord = new DbPageAssignment();
            PAGE_ASSIGNMENT cRawRecord;

            // The id is looked up as a HierStrucID, not as a PageAssignmentID, and no raw record
            // is taken from source.
            if ( (cRawRecord = ds.Find_PAGE_ASSIGNMENT_By_HierStrucID(id)) != null )
            {
                   cLocalDbRecord.PageAssignmentID               = new DbKey.PageAssignmentID( cRawRecord.PageAssignmentID );
                   cLocalDbRecord.HierStrucID                    = new DbKey.HierStrucID(cRawRecord.HierStrucID);
    
                   cLocalDbRecord.DefaultSignInPageObjNum        = cRawRecord.DefaultSignInPageObjNum;
                   cLocalDbRecord.DefaultTransactionPageObjNum   = cRawRecord.DefaultTransactionPageObjNum;
                   cLocalDbRecord.DefaultTrainingPageObjNum      = cRawRecord.DefaultTrainingPageObjNum;
                   cLocalDbRecord.DefaultInTransactionPageObjNum = cRawRecord.DefaultInTransactionPageObjNum;
                   cLocalDbRecord.DefaultWelcomePageObjNum       = cRawRecord.DefaultWelcomePageObjNum;
                   cLocalDbRecord.DefaultHubPageObjNum           = cRawRecord.DefaultHubPageObjNum;
                   cLocalDbRecord.DefaultTrainingTransPageObjNum = cRawRecord.DefaultTrainingTransPageObjNum;
            }
           
            // A missing assignment does not throw: the new, unfilled DbPageAssignment is returned,
            // so callers get an object either way.
            return cLocalDbRecord;
        }
    }
}
