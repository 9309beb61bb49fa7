/*
 * Builds the logical content record from a raw CONTENT row, then attaches the matching
 * CONTENT_DATA row. Create first copies the raw identifiers and name and resolves the description
 * through the string store. It then converts ContentDataID to long, looks up the data row, and
 * copies that row's columns into ContentData when one is found. ReferencesFile reports the two raw
 * tables this record is built from.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Logicial Definition of a content
    /// </summary>
    public class DbContent : DbRecordBase
    {
        #region referenced records

        /// <summary>
        /// This will contain the text of the content
        /// </summary>
        public DbContentData ContentData = new DbContentData();
        

        #endregion

        #region exposed properties

        /// <summary>
        /// Unique identifier of content
        /// </summary>
        public DbKey.ContentID ContentID;

        /// <summary>
        /// Copied as is from the raw row. GetKey also returns it, so it serves as this record's
        /// key.
        /// </summary>
        public string Name;

        /// <summary>
        /// Foreign key that Create uses to find the CONTENT_DATA row whose columns fill
        /// ContentData.
        /// </summary>
        public DbKey.ContentDataID ContentDataID;

        /// <summary>
        /// Resolved in Create by calling Initialize with the data store and the raw DescriptionID.
        /// </summary>
        public DbStringEntry Description;

        /// <summary>
        /// Focus hierarchy to which content belongs
        /// </summary>
        public DbKey.HierStrucID HierStrucID;
        
        #endregion

        /// <summary>
        /// Upper-cases args before comparing, so matching ignores case; for example "content_data"
        /// returns true. Only CONTENT and CONTENT_DATA match, the two raw tables Create reads. A
        /// null args throws from ToUpper.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CONTENT") return true;
            if (args.ToUpper() == "CONTENT_DATA") return true;
            return false;
        }

        

        /// <summary>
        /// Name is the key value. SupportsKey below returns true to mark that this record type has
        /// one.
        /// </summary>
        public override string GetKey() { return Name; }
        public override bool SupportsKey() { return true; }

        /// <summary>
        /// Any source that is not a CONTENT row ends in a DataStoreFailedException with
        /// PartNotFound. This includes a null source, because the is test is false for null.
        /// </summary>
        internal static DbContent Create(DataStoreClient ds,long contentID,object source)
        {
            DbContent record = new DbContent();
            if (source is CONTENT)
            {
                CONTENT rawRecord =             (CONTENT)source;
                record.ContentID =               new DbKey.ContentID(rawRecord.ContentID);
                record.Name =                    rawRecord.Name;
                record.Description.Initialize    (ds, rawRecord.DescriptionID);
                record.ContentDataID =               new DbKey.ContentDataID(rawRecord.ContentDataID);
                record.HierStrucID =                  new DbKey.HierStrucID(rawRecord.HierStrucID);
            }else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound,"CONTENT",RawFileType.CONTENT);
            }
            
            
            
            // This lookup must run after the CONTENT fields are set, because it needs
            // ContentDataID. The cast turns the typed key into the long the finder takes.
            CONTENT_DATA cdr = ds.Find_CONTENT_DATA_By_ContentDataID((long)record.ContentDataID);
                    // When no data row matches, ContentData keeps the empty instance from its
                    // field initializer rather than becoming null.
                    if (cdr != null)
                    {
                        // Columns are assigned one to one; only the two identifier columns are
                        // wrapped in typed keys.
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
