/*
 * Turns a raw EXTENSION_APPLICATION_CONTENT row into a typed record and loads the CONTENT_DATA row
 * it points to. Create copies the raw fields, then looks up content data by the wrapped
 * ContentDataID and copies that row's blob, text and settings into ContentData. Three boolean
 * properties read option flags from OptionBits, and ZoneableKey serves as the record key.
 */
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbExtensionApplicationContent : DbRecordBase
    {
        /// <summary>
        /// The default set is built from 3, matching the three flag properties, and Create replaces
        /// it with a set built from the raw option bits.
        /// </summary>
        public Bits OptionBits = new Bits(3);

        public DbKey.ExtensionApplicationContentID ExtensionApplicationContentID;
        public long HierStrucID;
        public DbKey.ContentDataID ContentDataID;
        public DbKey.ExtensionApplicationID ExtensionApplicationID;
        public DbStringEntry Description;
        public string ZoneableKey;
        public string MinimumCompatibility;
        public string MaximumCompatibility;

        /// <summary>
        /// This field starts as an empty instance and is filled only when Create finds a matching
        /// CONTENT_DATA row. When no row is found it stays this non-null default object, so a null
        /// check on ContentData never signals a missing row.
        /// </summary>
        public DbContentData ContentData = new DbContentData();

        public bool DoNotLoadDLL
        {
            get
            {
                // Each flag casts its ExtensionApplicationContentOptionBits member to int and
                // tests that bit in OptionBits.
                return OptionBits.CheckBit((int) ExtensionApplicationContentOptionBits.DoNotLoadDLL);
            }
        }
        public bool MainSIMContent
        {
            get
            {
                return OptionBits.CheckBit((int) ExtensionApplicationContentOptionBits.MainSIMContent);
            }
        }

        public bool WriteDLLIntoHandlersDirectory
        {
            get
            {
                return OptionBits.CheckBit((int) ExtensionApplicationContentOptionBits.WriteDLLIntoHandlersDirectory);
            }
        }


        /// <summary>
        /// Matching ignores letter case because args is upper-cased. CONTENT_DATA is listed because
        /// Create also reads that table. A null args throws NullReferenceException.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "EXTENSION_APPLICATION_CONTENT") return true;
            if (args.ToUpper() == "CONTENT_DATA") return true;
            return false;
        }
        
        /// <summary>
        /// The key is the ZoneableKey string copied from the raw row, not the numeric content ID.
        /// </summary>
        public override string GetKey() { return ZoneableKey; }
        public override bool SupportsKey() { return true;  }


        internal static DbExtensionApplicationContent Create(DataStoreClient ds, long extensionApplicationContentID, object source)
        {
            var item = new DbExtensionApplicationContent();
            // Any source that is not EXTENSION_APPLICATION_CONTENT, null included, throws
            // PartNotFound before any content data lookup.
            if (source is EXTENSION_APPLICATION_CONTENT)
            {
                var raw = (EXTENSION_APPLICATION_CONTENT)source;
                item.ExtensionApplicationContentID = new DbKey.ExtensionApplicationContentID(raw.ExtensionApplicationContentID);
                item.HierStrucID = raw.HierStrucID;
                item.OptionBits = new Bits(raw.OptionBits);
                item.ContentDataID = new DbKey.ContentDataID(raw.ContentDataID);
                item.ExtensionApplicationID = new DbKey.ExtensionApplicationID(raw.ExtensionApplicationID);
                item.Description.Initialize(ds, raw.DescriptionID);
                item.ZoneableKey = raw.ZoneableKey;
                item.MinimumCompatibility = raw.MinimumCompatibility;
                item.MaximumCompatibility = raw.MaximumCompatibility;

            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "EXTENSION_APPLICATION_CONTENT", RawFileType.EXTENSION_APPLICATION_CONTENT);
            }
            // The lookup uses the ContentDataID just copied from the raw row, converted back to
            // long. A null result skips the copy block and leaves ContentData at its defaults.
            var contentRaw = ds.Find_CONTENT_DATA_By_ContentDataID((long)item.ContentDataID);
            if (contentRaw != null)
            {
                item.ContentData.ContentDataID = new DbKey.ContentDataID(contentRaw.ContentDataID);
                item.ContentData.DataBlob = contentRaw.DataBlob;
                item.ContentData.Source = contentRaw.Source;
                item.ContentData.FileNameOrigin = contentRaw.FileNameOrigin;
                item.ContentData.ContentTypeID = contentRaw.ContentTypeID;
                // The content record's own HierStrucID is a plain long, but the content data's
                // hierarchy ID is wrapped in DbKey.HierStrucID.
                item.ContentData.HierStrucID = new DbKey.HierStrucID(contentRaw.HierStrucID);
                item.ContentData.WriteToDiskFileName = contentRaw.WriteToDiskFileName;
                item.ContentData.Configuration = contentRaw.Configuration;
                item.ContentData.Target = contentRaw.Target;
                item.ContentData.DataText = contentRaw.DataText;
                item.ContentData.EncConfiguration = contentRaw.EncConfiguration;
            }
            return item;
        }
    }
}
