/*
 * Builds a DbSystemTemplate from a raw SYSTEM_TEMPLATE row and loads the CONTENT_DATA row that its
 * ContentDataID names. Instead of an object number or name, it exposes SystemTemplateType as its
 * key through the GetKey and SupportsKey overrides. Code that handles DbRecordBase can therefore
 * identify it by that string. ReferencesFile lists both tables that Create reads.
 */
using System;

using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbSystemTemplate : DbRecordBase
    {
        public DbKey.SystemTemplateID SystemTemplateID;
        /// <summary>
        /// Copied as stored; Create does not sort or compare templates by it.
        /// </summary>
        public int Priority;
        public string SystemTemplateType;
        public string Description;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.ContentDataID ContentDataID;
        public DbContentData ContentData = new DbContentData();

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "SYSTEM_TEMPLATE")
            {
                return true;
            }
            else if (args.ToUpper() == "CONTENT_DATA")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the type string unchanged, so two templates with the same SystemTemplateType
        /// share a key, and nothing here tells them apart.
        /// </summary>
        public override string GetKey()
        {
            return this.SystemTemplateType;
        }

        public override bool SupportsKey()
        {
            return true;
        }

        /// <summary>
        /// A source that is not a SYSTEM_TEMPLATE, including null, raises DataStoreFailedException
        /// with PartNotFound; otherwise the content lookup follows.
        /// </summary>
        internal static DbSystemTemplate Create(DataStoreClient ds, int systemTemplateID, object source)
        {
            DbSystemTemplate retVal = new DbSystemTemplate();

            if (source is SYSTEM_TEMPLATE)
            {
                SYSTEM_TEMPLATE Raw_SystemTemplate = (SYSTEM_TEMPLATE)source;

                retVal.SystemTemplateID = new DbKey.SystemTemplateID(Raw_SystemTemplate.SystemTemplateID);
                retVal.Priority = Raw_SystemTemplate.Priority;
                retVal.SystemTemplateType = Raw_SystemTemplate.SystemTemplateType;
                retVal.Description = Raw_SystemTemplate.Description;
                retVal.HierStrucID = new DbKey.HierStrucID(Raw_SystemTemplate.HierStrucID);
                retVal.ContentDataID = new DbKey.ContentDataID(Raw_SystemTemplate.ContentDataID);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "SYSTEM_TEMPLATE", RawFileType.SYSTEM_TEMPLATE);
            }

            // Uses the ContentDataID just copied, converted to long; a miss leaves ContentData at
            // its default.
            CONTENT_DATA data = ds.Find_CONTENT_DATA_By_ContentDataID((long)retVal.ContentDataID);

            if (data != null)
            {
                retVal.ContentData.ContentDataID = new DbKey.ContentDataID(data.ContentDataID);
                retVal.ContentData.DataBlob = data.DataBlob;
                retVal.ContentData.Source = data.Source;
                retVal.ContentData.FileNameOrigin = data.FileNameOrigin;
                retVal.ContentData.ContentTypeID = data.ContentTypeID;
                retVal.ContentData.HierStrucID = new DbKey.HierStrucID(data.HierStrucID);
                retVal.ContentData.WriteToDiskFileName = data.WriteToDiskFileName;
                retVal.ContentData.Configuration = data.Configuration;
                retVal.ContentData.Target = data.Target;
                retVal.ContentData.DataText = data.DataText;
                retVal.ContentData.EncConfiguration = data.EncConfiguration;
            }

            return retVal;
        }
    }
}
