/*
 * Loads the USER_EXPERIENCE_ASSIGNMENT record of a hierarchy node into a DbUserExpAssignment,
 * copying its ids and its two default object numbers.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbUserExpAssignmentFactory
    {
        internal static DbUserExpAssignment Create( DataStoreClient ds, 
                                                    long            id,
                                                    object          source )
        {
            DbUserExpAssignment cLocalDbRecord = new DbUserExpAssignment();
            USER_EXPERIENCE_ASSIGNMENT cRawRecord;

            // The id is matched against HierStrucID, and source is not read.
            if ( (cRawRecord = ds.Find_USER_EXPERIENCE_ASSIGNMENT_By_HierStrucID(id)) != null )
            {
                   cLocalDbRecord.UserExpAssignmentID            = new DbKey.UserExpAssignmentID( cRawRecord.UserExpAssignmentID );
                   cLocalDbRecord.HierStrucID                    = new DbKey.HierStrucID(cRawRecord.HierStrucID);
    
                   cLocalDbRecord.DefaultUserExpObjectNumber     = cRawRecord.DefaultUserExpObjectNumber;
                   cLocalDbRecord.DefaultKdsUserExpObjectNumber  = cRawRecord.DefaultKdsUserExpObjectNumber;
            }
            
            // No match means no exception: an unfilled DbUserExpAssignment is returned.
            return cLocalDbRecord;
        }
    }
}
