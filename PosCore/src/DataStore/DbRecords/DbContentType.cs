/*
 * Converts a raw CONTENT_TYPE row into a logical content type record by copying its text columns
 * and wrapping its two identifiers in typed keys. Create rejects any source that is not a
 * CONTENT_TYPE, null included, with a PartNotFound DataStoreFailedException. ReferencesFile
 * reports CONTENT_TYPE as the only raw table involved.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Logicial Definition of Content Type
    /// </summary>
    public class DbContentType : DbRecordBase
    {
        #region referenced records

        

        #endregion

        #region exposed properties

        /// <summary>
        /// Unique identifier of Content Type
        /// </summary>
        public DbKey.ContentTypeID ContentTypeID;

        
        public string Description;
        
        public string      ConfigurationType;
        public string      LoadType;
        public string                Comments;
        public string                Source;
        /// <summary>
        /// Kept only as a typed key; Create does no string lookup for it.
        /// </summary>
        public DbKey.StringNumberID NameID;

        #endregion

        /// <summary>
        /// Upper-cases args before comparing, so "Content_Type" matches too. Any other name returns
        /// false, and a null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CONTENT_TYPE") return true;
            return false;
        }

        

        /// <summary>
        /// Reads nothing from ds, so the result depends on source alone.
        /// </summary>
        internal static DbContentType Create(DataStoreClient ds,int contentTypeID, object source)
        {
            DbContentType record = new DbContentType();
            if (source is CONTENT_TYPE)
            {
                CONTENT_TYPE rawRecord =             (CONTENT_TYPE)source;
                record.ContentTypeID =               new DbKey.ContentTypeID(rawRecord.ContentTypeID);
                record.Description =                 rawRecord.Description;
                record.ConfigurationType =           rawRecord.ConfigurationType;
                record.LoadType =                    rawRecord.LoadType;
                record.Comments =                    rawRecord.Comments;
                record.Source =                      rawRecord.Source;
                record.NameID =                      new DbKey.StringNumberID(rawRecord.NameID);
            }else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound,"CONTENT_TYPE",RawFileType.CONTENT_TYPE);
            }
            
            return record;
        }
    }
}
