/*
 * Builds a logical custom report from a raw CUSTOM_REPORT row and its CONTENT_DATA row. Create
 * copies the report's own columns and resolves its name through the string store with
 * Name.Initialize. It then uses ContentDataID to fetch the data row and copy each of its columns
 * into ContentData. The object-number and name overrides expose ObjectNumber and Name, each paired
 * with a Supports method that returns true.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Logicial Definition of a custom report
    /// </summary>
    public class DbCustomReport : DbRecordBase
    {
        #region referenced records

        /// <summary>
        /// This will contain the text of the report
        /// </summary>
        public DbContentData ContentData = new DbContentData();
        /// <summary>
        /// This will contain the *name* required for this object
        /// </summary>
        public DbStringEntry Name = new DbStringEntry();

        #endregion

        #region exposed properties

        /// <summary>
        /// Unique identifier of custom report
        /// </summary>
        public DbKey.CustomReportID CustomReportID;

        /// <summary>
        /// Record number
        /// </summary>
        public int ObjectNumber;

        /// <summary>
        /// now deprecated
        /// </summary>
        public string Definition;

        /// <summary>
        /// comma-seperated list of CSS style sheets to apply to report for rendering
        /// </summary>
        public string Style;

        /// <summary>
        /// Focus hierarchy to which report belongs
        /// </summary>
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// Set from the raw row before the CONTENT_DATA lookup in Create, which depends on it.
        /// </summary>
        public DbKey.ContentDataID ContentDataID;
        
        #endregion

        /// <summary>
        /// Upper-cases args before comparing, so matching ignores case. Returns true for
        /// CUSTOM_REPORT and CONTENT_DATA, the two tables Create draws on, and false for anything
        /// else. A null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CUSTOM_REPORT") return true;
            if (args.ToUpper() == "CONTENT_DATA") return true;
            return false;
        }

        /// <summary>
        /// Returns ObjectNumber as copied from the raw row. SupportsObjectNumber returning true
        /// marks it as meaningful for this type.
        /// </summary>
        public override int GetObjectNumber() { return ObjectNumber; }

        public override bool SupportsObjectNumber() { return true; }

        /// <summary>
        /// Name is filled in Create by Initialize with the raw NameID.
        /// </summary>
        public override DbStringEntry GetName() { return Name; }

        public override bool SupportsName() { return true; }

        /// <summary>
        /// Any source that is not a CUSTOM_REPORT, including null, ends in a PartNotFound
        /// DataStoreFailedException before any lookup runs.
        /// </summary>
        internal static DbCustomReport Create(DataStoreClient ds,int customReportID,object source)
        {
            DbCustomReport record = new DbCustomReport();
            if (source is CUSTOM_REPORT)
            {
                CUSTOM_REPORT rawRecord =             (CUSTOM_REPORT)source;
                record.CustomReportID =               new DbKey.CustomReportID(rawRecord.CustomReportID);
                record.ObjectNumber =                 rawRecord.ObjectNumber;
                record.Definition =                   rawRecord.Definition;
                record.Style =                        rawRecord.Style;
                record.HierStrucID =                  new DbKey.HierStrucID(rawRecord.HierStrucID);
                // Name is resolved through the data store from the raw NameID rather than copied
                // as text.
                record.Name.Initialize                (ds, rawRecord.NameID);
                record.ContentDataID =                new DbKey.ContentDataID(rawRecord.ContentDataID);
            }else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound,"CUSTOM_REPORT",RawFileType.CUSTOM_REPORT);
            }
            
            
            
            // The ContentDataID key is cast to long for the finder. When no row is found,
            // ContentData stays as the empty instance created by its field initializer.
            CONTENT_DATA cdr = ds.Find_CONTENT_DATA_By_ContentDataID((long)record.ContentDataID);
                    if (cdr != null)
                    {
                        // Each data-row column is assigned one to one; only the two identifier
                        // columns are wrapped in typed keys.
                        record.ContentData.ContentDataID =        new DbKey.ContentDataID(cdr.ContentDataID);
                        record.ContentData.DataBlob =             cdr.DataBlob;
                        record.ContentData.Source =               cdr.Source;
                        record.ContentData.FileNameOrigin =       cdr.FileNameOrigin;
                        record.ContentData.ContentTypeID =        cdr.ContentTypeID;
                        record.ContentData.HierStrucID =          new DbKey.HierStrucID(cdr.HierStrucID);
                        record.ContentData.WriteToDiskFileName =  cdr.WriteToDiskFileName;
                        record.ContentData.Configuration =        cdr.Configuration;
                        record.ContentData.Target =               cdr.Target;
                        record.ContentData.DataText =             cdr.DataText;                        
                        record.ContentData.EncConfiguration =     cdr.EncConfiguration;                        
                    }           
            return record;
        }
    }
}
