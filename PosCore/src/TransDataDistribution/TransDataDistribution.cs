/*
 * Declares the callbacks and interfaces for moving transactional data records by type. Readers
 * return a CGwNotification for a notification type and logical record id over a database
 * connection. Writers store a record within a given transaction and report success as a bool.
 */
namespace Elmetor.PosCore.TransDataDistribution
{
    public delegate void TDDSynchronizationErrorCallback(long localRevisionNumber, long currentRevisionNumber);

    public delegate void TDDSynchronizationRequestorCallback(System.Collections.ArrayList notifications);

    public enum TransactionalDataType
    {
        None,
        GMSData,
        ECMData,
        GroupEventData
    }

    public interface IDistributionReadDataAccess
    {
        TransactionalDataType DataType();

        TotalsPosting.CGwNotification ReadDataRecords(
            TotalsPosting.CGwWksNotificationType notificationType,
            string logicalRecordID,
            EMC.Data.Sql.DatabaseConnection connection);
    }

    public interface IDistributionWriteDataAccess
    {
        TransactionalDataType DataType();

       bool WriteDataRecords(TotalsPosting.CGwNotification record,
            EMC.Data.Sql.DatabaseConnection connection,
            System.Data.IDbTransaction trans);
    }
}
