/*
 * Converts a raw PAGE row into a DbPage. NameID is resolved into a DbStringEntry through the data
 * store, and the template and change-set values are copied unchanged. The overrides expose
 * ObjectNumber and Name through DbRecordBase. ReferencesFile names only PAGE, because the linked
 * template is stored as a key and not loaded.
 */
using System;

using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbPage : DbRecordBase
    {
        public DbKey.PageID PageID;
        public int ObjectNumber;
        public DbKey.HierStrucID HierStrucID;
        public DbStringEntry Name = new DbStringEntry();
        /// <summary>
        /// Both this key and PageTemplateNum below are kept. Create copies each from its own raw
        /// column and does not check that they agree.
        /// </summary>
        public DbKey.PageTemplateID PageTemplateID;
        public int ChangeSetObjNum;
        public int TemplateType;
        public string InternalTemplate;
        public string TemplateConfiguration;
        public int PageTemplateNum;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "PAGE")
            {
                return true;
            }

            return false;
        }

        public override int GetObjectNumber()
        {
            return this.ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        public override DbStringEntry GetName()
        {
            return this.Name;
        }

        public override bool SupportsName()
        {
            return true;
        }

        /// <summary>
        /// All fields come from source. A source that is not a PAGE, including null, raises
        /// DataStoreFailedException with PartNotFound.
        /// </summary>
        internal static DbPage Create(DataStoreClient ds, int pageID, object source)
        {
            DbPage retVal = new DbPage();

            if (source is PAGE)
            {
                PAGE Raw_Page = (PAGE)source;

                retVal.PageID = new DbKey.PageID(Raw_Page.PageID);
                retVal.ObjectNumber = Raw_Page.ObjectNumber;
                retVal.HierStrucID = new DbKey.HierStrucID(Raw_Page.HierStrucID);
                retVal.Name.Initialize(ds, Raw_Page.NameID);
                retVal.PageTemplateID = new DbKey.PageTemplateID(Raw_Page.PageTemplateID);
                retVal.ChangeSetObjNum = Raw_Page.ChangeSetObjNum;
                retVal.TemplateType = Raw_Page.TemplateType;
                retVal.InternalTemplate = Raw_Page.InternalTemplate;
                retVal.TemplateConfiguration = Raw_Page.TemplateConfiguration;
                retVal.PageTemplateNum = Raw_Page.PageTemplateNum;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "PAGE", RawFileType.PAGE);
            }

            return retVal;
        }
    }
}
