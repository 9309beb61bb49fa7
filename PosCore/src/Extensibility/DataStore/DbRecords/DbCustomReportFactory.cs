/*
 * Builds a DbCustomReport from a CUSTOM_REPORT row, which is supplied or looked up by id. It
 * initializes the report's Name from the data store, then loads the CONTENT_DATA row the report
 * references into the nested ContentData. A missing report row throws PartNotFound. A missing
 * content data row leaves ContentData as the new DbCustomReport created it.
 */
using System.Data.EMEADataSource;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbCustomReportFactory
    {
        // Creates a <see cref="DbCustomReport"/> object.
        internal static DbCustomReport Create( DataStoreClient ds, int customReportID, object source )
        {
            DbCustomReport result = new DbCustomReport();

            CUSTOM_REPORT customReport = null;
            string info;

            // A CUSTOM_REPORT source is used directly, so customReportID is ignored. Null or any
            // other type leads to the lookup by customReportID.
            if ( source is CUSTOM_REPORT )
            {
                customReport = ( CUSTOM_REPORT )source;
            }
            else if ( ( customReport = ds.Find_CUSTOM_REPORT_By_CustomReportID( customReportID ) ) == null )
            {
                info = "'Find_CUSTOM_REPORT_By_CustomReportID( customReportID )' called with " + customReportID;
                throw new DataStoreFailedException( DataStoreStatus.PartNotFound, info, RawFileType.CUSTOM_REPORT );
            }

            result.CustomReportID = new DbKey.CustomReportID(customReport.CustomReportID);
            result.ObjectNumber = customReport.ObjectNumber;
            result.Definition = customReport.Definition;
            result.Style = customReport.Style;
            result.HierStrucID = new DbKey.HierStrucID(customReport.HierStrucID);
            // Name is filled by its own Initialize call, which receives the data store and the raw
            // NameID.
            result.Name.Initialize( ds, customReport.NameID );
            result.ContentDataID = new DbKey.ContentDataID(customReport.ContentDataID);

            // This lookup reads back the ContentDataID set just above. That line must therefore
            // stay ahead of it.
            CONTENT_DATA contentData = ds.Find_CONTENT_DATA_By_ContentDataID( result.ContentDataID );
            // The copy below matches the one in DbContentDataFactory.Create column for column; no
            // exception is raised when the row is missing.
            if ( contentData != null )
            {
                result.ContentData.ContentDataID = new DbKey.ContentDataID(contentData.ContentDataID);
                result.ContentData.DataBlob = contentData.DataBlob;
                result.ContentData.Source = contentData.Source;
                result.ContentData.FileNameOrigin = contentData.FileNameOrigin;
                result.ContentData.ContentTypeID = contentData.ContentTypeID;
                result.ContentData.HierStrucID = new DbKey.HierStrucID(contentData.HierStrucID);
                result.ContentData.WriteToDiskFileName = contentData.WriteToDiskFileName;
                result.ContentData.Configuration = contentData.Configuration;
                result.ContentData.Target = contentData.Target;
                result.ContentData.DataText = contentData.DataText;
                result.ContentData.EncConfiguration = contentData.EncConfiguration;
                result.ContentData.EncryptionKeyID = contentData.EncryptionKeyID;
            }
            return result;
        }
    }   // End of class DbCustomReportFactory

}   // End of namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
