/*
 * Turns a raw PAGE_TEMPLATE row into a DbPageTemplate, resolving its name through the data store
 * and loading the CONTENT_DATA row named by ContentDataID. Three flags are read on demand from
 * OptionBits. Create replaces OptionBits with the raw bits, so the flags always reflect the bits
 * last assigned. The overrides expose ObjectNumber and Name through DbRecordBase.
 */
using System;

using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbPageTemplate : DbRecordBase
    {
        public DbKey.PageTemplateID PageTemplateID;
        public int ObjectNumber;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.ContentDataID ContentDataID;
        public DbStringEntry Name = new DbStringEntry();
        /// <summary>
        /// Stored as its own bool from the raw row, separate from OptionBits and the three flags
        /// below.
        /// </summary>
        public bool IsDefault;
        /// <summary>
        /// Each of the three flag properties checks one position in OptionBits: 1 here, then 2 and
        /// 3 for the next two.
        /// </summary>
        public bool IsInTemplateEditingAllowed
        {
            get
            {
                return this.OptionBits.CheckBit(1);
            }
        }
        public bool IsPageContentAreasAddAllowed
        {
            get
            {
                return this.OptionBits.CheckBit(2);
            }
        }
        public bool IsCachedAtClient
        {
            get
            {
                return this.OptionBits.CheckBit(3);
            }
        }
        /// <summary>
        /// The initial Bits(3) applies only to templates not built by Create, which overwrites it
        /// with a Bits built from the raw OptionBits.
        /// </summary>
        public Bits OptionBits = new Bits(3);
        public DbContentData ContentData = new DbContentData();

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "PAGE_TEMPLATE")
            {
                return true;
            }
            else if (args.ToUpper() == "CONTENT_DATA")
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
        /// Fields come from source. A source that is not a PAGE_TEMPLATE, including null, raises
        /// DataStoreFailedException with PartNotFound before the content lookup.
        /// </summary>
        internal static DbPageTemplate Create(DataStoreClient ds, int pageTemplateID, object source)
        {
            DbPageTemplate retVal = new DbPageTemplate();

            if (source is PAGE_TEMPLATE)
            {
                PAGE_TEMPLATE Raw_PageTemplate = (PAGE_TEMPLATE)source;

                retVal.PageTemplateID = new DbKey.PageTemplateID(Raw_PageTemplate.PageTemplateID);
                retVal.ObjectNumber = Raw_PageTemplate.ObjectNumber;
                retVal.HierStrucID = new DbKey.HierStrucID(Raw_PageTemplate.HierStrucID);
                retVal.ContentDataID = new DbKey.ContentDataID(Raw_PageTemplate.ContentDataID);
                retVal.Name.Initialize(ds, Raw_PageTemplate.NameID);
                retVal.IsDefault = Raw_PageTemplate.IsDefault;
                retVal.OptionBits = new Bits(Raw_PageTemplate.OptionBits);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "PAGE_TEMPLATE", RawFileType.PAGE_TEMPLATE);
            }

            // Keyed on the ContentDataID copied above, converted to long. When nothing matches,
            // ContentData keeps its default and the template is still returned.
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
