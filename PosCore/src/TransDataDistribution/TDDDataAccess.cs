/*
 * Reads and writes the two data-distribution tables through a DatabaseConnection supplied by the
 * caller, plus an IDbTransaction for writes. DATA_DIST_REVS holds one row per revision, with its
 * transactional data type, notification type, originating service and logical record ID.
 * DATA_DIST_LOCAL_REVS holds a local revision number for each transactional data type. Reads
 * return whole tables as dictionaries, inserts return a record filled from the arguments plus the
 * number RunDispose returns, and deletes trim revisions by count, by upper bound or by a single
 * number. All methods are static and keep no state, so any ordering or atomicity across calls
 * comes from the transaction the caller passes.
 */
using EMC.Data;
using EMC.Data.Sql;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.EGateway.EGatewayClient;
using static Elmetor.LES.EGateway.EGatewayDefs;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.Receipts.PrintJobs.Records;
using Elmetor.PosCore.ReceiptServices.ReceiptRequestResponse;
using Elmetor.TotalsPosting;
using SimphonyUtilities.Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

namespace Elmetor.PosCore.TransDataDistribution
{
    public class TDDDataAccess
    {

        /// <summary>
        /// These table names are formatted straight into the SQL text of the selects and deletes,
        /// and are passed to the insert, update and delete helpers.
        /// </summary>
        private const string DATA_DIST_REVS = "DATA_DIST_REVS";
        private const string DATA_DIST_LOCAL_REVS = "DATA_DIST_LOCAL_REVS";

        /// <summary>
        /// Reads all datadistribution records from the DATA_DIST_REVS table.
        /// </summary>
        /// <param name="connection"></param>
        /// <returns>The datadistribution records keyed by revision number.</returns> 
        /// <exception cref="EMC.Data.DataException">Any database errors</exception>
        public static SortedDictionary<Int64, TransDataDistributionRevisionRecord> ReadDataDistributionRevisions(DatabaseConnection connection)
        {
            SortedDictionary<Int64, TransDataDistributionRevisionRecord> transDistRevsDictionary = null;
            TransDataDistributionRevisionRecord myRevision = null;
            SqlSelect spSelect;
            spSelect = new SqlSelect(connection);
            // The column order here fixes the reader indexes below: i counts from 0 to 4 in this
            // order, so adding or reordering columns means changing both.
            string lstrSelectStatement = string.Format(
                "select n.RevisionNumber, n.TransactionalDataType, n.NotificationType, n.OriginatingServiceID, n.LogicalRecordID from {0} n",
                DATA_DIST_REVS);
            spSelect.CommandText = lstrSelectStatement;
            using (IDataReader Reader = spSelect.ExecuteWithDispose())
            {
                // The dictionary is created only once the reader is open, so an empty table gives
                // an empty dictionary, not null. Add throws if two rows share a revision number.
                transDistRevsDictionary = new SortedDictionary<Int64, TransDataDistributionRevisionRecord>();
                while (Reader.Read())
                {
                    Int32 i = 0;
                    myRevision = new TransDataDistributionRevisionRecord();
                    myRevision.RevisionNumber = DbUtils.GetInt64(Reader, i++);
                    myRevision.TransactionalDataType = DbUtils.GetInt32(Reader, i++);
                    myRevision.NotificationType = DbUtils.GetInt32(Reader, i++);
                    myRevision.OriginatingServiceID = DbUtils.GetInt32(Reader, i++);
                    myRevision.LogicalRecordID = DbUtils.GetString(Reader, i++);
                    transDistRevsDictionary.Add(myRevision.RevisionNumber, myRevision);
                }
            }
            return transDistRevsDictionary;
        }

        /// <summary>
        /// Inserts one revision row within the caller's transaction and returns it as a record.
        /// RevisionNumber is not part of the insert; the record takes it from the value RunDispose
        /// returns.
        /// </summary>
        public static TransDataDistributionRevisionRecord CreateDataDistributionRevision(TransactionalDataType transactionalDataType,
                                                                                      CGwWksNotificationType notificationType,
                                                                                      string logicalRecordID,
                                                                                      int originatingServiceID,
                                                                                      DatabaseConnection connection,
                                                                                      IDbTransaction trans)
        {
            TransDataDistributionRevisionRecord transDistRevRec = new TransDataDistributionRevisionRecord();

            SqlInsert spOpgroups = new SqlInsert(DATA_DIST_REVS, connection, trans);

            spOpgroups.Add("TransactionalDataType", (int)transactionalDataType);
            spOpgroups.Add("NotificationType", (int)notificationType);
            spOpgroups.Add("LogicalRecordID", logicalRecordID);
            spOpgroups.Add("OriginatingServiceID", originatingServiceID);

            transDistRevRec.TransactionalDataType = (int)transactionalDataType;
            transDistRevRec.NotificationType = (int)notificationType;
            transDistRevRec.LogicalRecordID = logicalRecordID;
            transDistRevRec.OriginatingServiceID = originatingServiceID;


            transDistRevRec.RevisionNumber = spOpgroups.RunDispose();

            return transDistRevRec;
        }

        /// <summary>
        /// Keeps only the newest maxQueueSize revision numbers. For example, with a highest
        /// revision of 1000 and a maxQueueSize of 200, rows up to 800 are deleted and 801 to 1000
        /// remain. On an empty table MAX gives NULL, the comparison matches no row and nothing is
        /// deleted.
        /// </summary>
        public static void DeleteDataDistributionRevision(int maxQueueSize,
            DatabaseConnection connection, IDbTransaction trans)
        {
           string lquery = String.Format("DELETE FROM {0} WHERE RevisionNumber <= (SELECT MAX(RevisionNumber) FROM {0}) - {1}", DATA_DIST_REVS, maxQueueSize);
           using (IDbCommand cmd = DbUtils.CreateCommandWithParam(connection, trans, lquery))
           {
                cmd.ExecuteNonQuery();
           }
        }

        /// <summary>
        /// Deletes every revision numbered up to and including maxDeletionRevisionNumber; for
        /// example, 500 removes revisions 1 to 500 and keeps 501 onward.
        /// </summary>
        public static void DeleteDataDistributionRevision(long maxDeletionRevisionNumber,
           DatabaseConnection connection, IDbTransaction trans)
        {
            string lquery = String.Format("DELETE FROM {0} WHERE RevisionNumber <= {1}", DATA_DIST_REVS, maxDeletionRevisionNumber);
            using (IDbCommand cmd = DbUtils.CreateCommandWithParam(connection, trans, lquery))
            {
                cmd.ExecuteNonQuery();
            }
        }
        
        /// <summary>
        /// Deletes only the row whose RevisionNumber equals the record's; the record's other fields
        /// are ignored.
        /// </summary>
        public static void DeleteDataDistributionRevision(TransDataDistributionRevisionRecord record, 
            DatabaseConnection connection, IDbTransaction trans)
        {
            SqlDelete spRevDelete = new SqlDelete(DATA_DIST_REVS, connection, trans);
            spRevDelete.RunDispose("RevisionNumber", record.RevisionNumber);
        }

        /// <summary>
        /// Returns the local revision rows keyed by transactional data type. An empty table gives
        /// an empty dictionary, and Add throws if two rows share a type.
        /// </summary>
        public static Dictionary<TransactionalDataType, TransDataDistributionLocalRevisionRecord> ReadDataDistributionLocalRevision(DatabaseConnection connection)
        {
            Dictionary<TransactionalDataType, TransDataDistributionLocalRevisionRecord> dictTransDistLocalRevs = null;
            SqlSelect spSelect;
            spSelect = new SqlSelect(connection);
            // Reader indexes 0 to 2 below follow this column order.
            string lstrSelectStatement = string.Format(
                "select n.LocalRevisionID, n.TransactionalDataType, n.LocalRevisionNumber from {0} n",
                DATA_DIST_LOCAL_REVS);
            spSelect.CommandText = lstrSelectStatement;
            using (IDataReader Reader = spSelect.ExecuteWithDispose())
            {
                dictTransDistLocalRevs = new Dictionary<TransactionalDataType, TransDataDistributionLocalRevisionRecord>();
                while (Reader.Read())
                {
                    Int32 i = 0;
                    TransDataDistributionLocalRevisionRecord localRevision = new TransDataDistributionLocalRevisionRecord();
                    localRevision.LocalRevisionID = DbUtils.GetInt64(Reader, i++);
                    localRevision.TransactionalDataType = DbUtils.GetInt32(Reader, i++);
                    localRevision.LocalRevisionNumber = DbUtils.GetInt64(Reader, i++);
                    dictTransDistLocalRevs.Add((TransactionalDataType)localRevision.TransactionalDataType, localRevision);
                }
            }
            return dictTransDistLocalRevs;
        }

        /// <summary>
        /// Inserts a local revision row for one type. LocalRevisionID is not sent; it comes from
        /// the value RunDispose returns, and UpdateDataDistributionLocalRevision later uses it to
        /// find the row.
        /// </summary>
        public static TransDataDistributionLocalRevisionRecord CreateDataDistributionLocalRevision(TransactionalDataType transactionalDataType,
                                                                                      long localRevisionNumber,
                                                                                      DatabaseConnection connection,
                                                                                      IDbTransaction trans)
        {
            TransDataDistributionLocalRevisionRecord localRevRec = new TransDataDistributionLocalRevisionRecord();

            SqlInsert spOpgroups = new SqlInsert(DATA_DIST_LOCAL_REVS, connection, trans);

            spOpgroups.Add("TransactionalDataType", (int)transactionalDataType);
            spOpgroups.Add("LocalRevisionNumber", localRevisionNumber);

            localRevRec.LocalRevisionID = spOpgroups.RunDispose();
            localRevRec.TransactionalDataType = (int)transactionalDataType;
            localRevRec.LocalRevisionNumber = localRevisionNumber;

            return localRevRec;
        }

        /// <summary>
        /// Writes only LocalRevisionNumber, to the row whose LocalRevisionID equals the record's.
        /// The type is not written, so the record's ID must already be filled in by a read or a
        /// create.
        /// </summary>
        public static void UpdateDataDistributionLocalRevision(TransDataDistributionLocalRevisionRecord record,
                                                                                      DatabaseConnection connection,
                                                                                      IDbTransaction trans)
        {
            SqlUpdate spUpdateLocalRevNum = new SqlUpdate(connection, trans, DATA_DIST_LOCAL_REVS);
            spUpdateLocalRevNum.Add("LocalRevisionNumber", record.LocalRevisionNumber);
            spUpdateLocalRevNum.RunDispose("LocalRevisionID", record.LocalRevisionID);
        }


    }

    /// <summary>
    /// One DATA_DIST_REVS row; the type fields hold enum values as ints, in the form
    /// CreateDataDistributionRevision writes them.
    /// </summary>
    public class TransDataDistributionRevisionRecord
    {
        public Int64 RevisionNumber { get; set; }
        public Int32 TransactionalDataType { get; set; }
        public Int32 NotificationType { get; set; }
        public string LogicalRecordID { get; set; }
        public Int32 OriginatingServiceID { get; set; }
    }

    /// <summary>
    /// One DATA_DIST_LOCAL_REVS row; LocalRevisionID identifies the row when it is updated.
    /// </summary>
    public class TransDataDistributionLocalRevisionRecord
    {
        public Int64 LocalRevisionID { get; set; }
        public Int32 TransactionalDataType { get; set; }
        public Int64 LocalRevisionNumber { get; set; }
    }
}
