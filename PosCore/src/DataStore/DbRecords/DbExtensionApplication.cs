/*
 * Turns a raw EXTENSION_APPLICATION row into a typed record and attaches its content rows. Create
 * copies the raw fields, wraps the IDs in DbKey types and sets up the description from the data
 * store. It then asks the store for every EXTENSION_APPLICATION_CONTENT row under the given
 * application ID and builds one content object per row. The boolean properties read option flags
 * from OptionBits, and Name serves as the record key.
 */
using System.Collections.Generic;

using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbExtensionApplication : DbRecordBase
    {
        /// <summary>
        /// The default set is built from 5, which matches the five flag properties below. Create
        /// replaces it with a set built from the raw record's option bits, so a flag reads the raw
        /// value only after Create has run.
        /// </summary>
        public Bits OptionBits = new Bits(5);

        public DbKey.ExtensionApplicationID ExtensionApplicationID;
        public long HierStrucID;
        public string Name;
        public DbStringEntry Description;
        public int ExtensionApplicationType;
        public DbKey.InterfaceID InterfaceID;
        
        public int DataLevel;
        public int MaxChars;
        public int MaxItems;
        
        /// <summary>
        /// Create assigns a fresh list and fills it with one entry per content row, so this
        /// initializer only matters for instances not built by Create.
        /// </summary>
        public List<DbExtensionApplicationContent> ContentList = new List<DbExtensionApplicationContent>();

        public bool DisableApplication
        {
            get
            {
                // Each flag property casts its ExtensionApplicationOptionBit member to int and
                // asks OptionBits whether that bit is set. Adding a flag means adding an enum
                // member and a property shaped like these.
                return OptionBits.CheckBit((int)ExtensionApplicationOptionBit.DisableApplication);
            }
        }
        public bool AllowServiceOnApplicationServer
        {
            get
            {
                return OptionBits.CheckBit((int)ExtensionApplicationOptionBit.AllowServiceOnApplicationServer);
            }
        }
        public bool AllowReloadOfScriptsWithDlls
        {
            get
            {
                return OptionBits.CheckBit((int)ExtensionApplicationOptionBit.AllowReloadOfScriptsWithDlls);
            }
        }
        public bool AllowRemoteDebuggingOutput
        {
            get
            {
                return OptionBits.CheckBit((int)ExtensionApplicationOptionBit.AllowRemoteDebuggingOutput);
            }
        }
        public bool PostToRnA
        {
            get
            {
                return OptionBits.CheckBit((int)ExtensionApplicationOptionBit.PostToRnA);
            }
        }


        /// <summary>
        /// Matching ignores letter case because args is upper-cased, so
        /// "extension_application_content" returns true. The two names are the tables that Create
        /// reads. A null args throws NullReferenceException from ToUpper.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "EXTENSION_APPLICATION") return true;
            if (args.ToUpper() == "EXTENSION_APPLICATION_CONTENT") return true;
            return false;
        }
        
        /// <summary>
        /// Name is the key, so two applications with the same Name yield the same key.
        /// </summary>
        public override string GetKey() { return Name; }
        public override bool SupportsKey() { return true;  }


        internal static DbExtensionApplication Create(DataStoreClient ds, long extensionApplicationID, object source)
        {
            var item = new DbExtensionApplication();
            // A null source, or one of another type, fails the is test and takes the throw branch,
            // so Create never returns a partly filled record.
            if (source is EXTENSION_APPLICATION)
            {
                var raw = (EXTENSION_APPLICATION)source;
                item.ExtensionApplicationID = new DbKey.ExtensionApplicationID(raw.ExtensionApplicationID);
                item.HierStrucID = raw.HierStrucID;
                item.Name = raw.Name;
                item.Description.Initialize(ds, raw.DescriptionID);
                item.ExtensionApplicationType = raw.ExtensionApplicationType;
                item.InterfaceID = new DbKey.InterfaceID(raw.InterfaceID);
                item.OptionBits = new Bits(raw.OptionBits);
                item.DataLevel = raw.DataLevel;
                item.MaxChars = raw.MaxChars;
                item.MaxItems = raw.MaxItems;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "EXTENSION_APPLICATION", RawFileType.EXTENSION_APPLICATION);
            }

            // Content rows are looked up by the extensionApplicationID argument, not by the ID
            // copied from the raw record, so the caller passes the ID of the same row given as
            // source.
            var contentRaw = ds.Find_EXTENSION_APPLICATION_CONTENT_List_By_ExtensionApplicationID(extensionApplicationID);
            item.ContentList = new List<DbExtensionApplicationContent>();

            foreach (var i in contentRaw)
            {
                // These content objects are built field by field here rather than through
                // DbExtensionApplicationContent.Create. Their ContentData therefore keeps its
                // default empty instance, and no CONTENT_DATA row is read for them. Adding the
                // object to the list before filling it works because the list holds the reference.
                var content = new DbExtensionApplicationContent();
                item.ContentList.Add(content);

                content.ExtensionApplicationContentID = new DbKey.ExtensionApplicationContentID(i.ExtensionApplicationContentID);
                content.HierStrucID = i.HierStrucID;
                content.OptionBits = new Bits(i.OptionBits);
                content.ContentDataID = new DbKey.ContentDataID(i.ContentDataID);
                content.ExtensionApplicationID = new DbKey.ExtensionApplicationID(i.ExtensionApplicationID);
                content.Description.Initialize(ds, i.DescriptionID);
                content.ZoneableKey = i.ZoneableKey;
                content.MinimumCompatibility = i.MinimumCompatibility;
                content.MaximumCompatibility = i.MaximumCompatibility;
            }
            return item;
        }
    }
}
