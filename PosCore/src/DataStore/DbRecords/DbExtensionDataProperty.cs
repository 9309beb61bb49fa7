/*
 * Turns a raw EXTENSION_DATA_PROPERTY row into a typed record. Create copies each column, wraps
 * the IDs in DbKey types and sets up DisplayName and Comment from their raw IDs through the data
 * store. ObjectNumber is exposed through the base-class object number hooks.
 */
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbExtensionDataProperty : DbRecordBase
    {
        public DbKey.ExtensionDataPropertyID ExtensionDataPropertyID;
        public string Name;
        public DbKey.DbTableID DbTableID;
        public int ValueType;
        public string ValueLimits;
        public int SortPriority;
        public int DisplayWidth;
        public DbStringEntry DisplayName;
        public bool IsEditable;
        public bool IsViewable;
        public DbStringEntry Comment;
        public bool IsDownloadable;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;


        /// <summary>
        /// Matching ignores letter case because args is upper-cased before the comparison. A null
        /// args throws NullReferenceException.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "EXTENSION_DATA_PROPERTY") return true;
            return false;
        }

        /// <summary>
        /// This reports ObjectNumber to code that works on DbRecordBase, and SupportsObjectNumber
        /// returning true marks the value as usable.
        /// </summary>
        public override int GetObjectNumber() { return ObjectNumber; }
        public override bool SupportsObjectNumber() { return true;  }       


        internal static DbExtensionDataProperty Create(DataStoreClient ds, long extensionDataPropertyID, object source)
        {
            var item = new DbExtensionDataProperty();
            // A null source, or a source of any other type, goes to the throw branch.
            if (source is EXTENSION_DATA_PROPERTY)
            {
                var raw = (EXTENSION_DATA_PROPERTY)source;
                item.ExtensionDataPropertyID = new DbKey.ExtensionDataPropertyID(raw.ExtensionDataPropertyID);
                item.Name = raw.Name;
                item.DbTableID = new DbKey.DbTableID(raw.DbTableID);
                item.ValueType = raw.ValueType;
                // ValueLimits is copied as the raw string. Nothing here parses it or checks it
                // against ValueType.
                item.ValueLimits = raw.ValueLimits;
                item.SortPriority = raw.SortPriority;
                item.DisplayWidth = raw.DisplayWidth;
                // DisplayName and Comment are string entries set up from their raw IDs together
                // with the store, not plain copied strings.
                item.DisplayName.Initialize(ds, raw.DisplayNameID);
                item.IsEditable = raw.IsEditable;
                item.IsViewable = raw.IsViewable;
                item.Comment.Initialize(ds, raw.CommentID);
                item.IsDownloadable = raw.IsDownloadable;
                item.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                item.ObjectNumber = raw.ObjectNumber;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "EXTENSION_DATA_PROPERTY", RawFileType.EXTENSION_DATA_PROPERTY);
            }
            return item;
        }        
    }
}
