/*
 * Turns a raw EXTENSION_DATA_VALUE row into a typed record. Its own ID, property ID and hierarchy
 * ID are wrapped in DbKey types, while DataElementID stays a plain long and XMLProperties an
 * unparsed string.
 */
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbExtensionDataValue : DbRecordBase
    {
        public DbKey.ExtensionDataValueID ExtensionDataValueID;
        public long DataElementID;
        public string XMLProperties;
        /// <summary>
        /// This uses the same key type as DbExtensionDataProperty.ExtensionDataPropertyID, which
        /// ties the value to a property record.
        /// </summary>
        public DbKey.ExtensionDataPropertyID ExtensionDataPropertyID;
        public DbKey.HierStrucID HierStrucID;


        /// <summary>
        /// The match ignores letter case and covers the one table that Create reads. A null args
        /// throws NullReferenceException.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "EXTENSION_DATA_VALUE") return true;
            return false;
        }       


        internal static DbExtensionDataValue Create(DataStoreClient ds, long extensionDataValueID, object source)
        {
            var item = new DbExtensionDataValue();
            // Anything other than an EXTENSION_DATA_VALUE, null included, throws PartNotFound.
            if (source is EXTENSION_DATA_VALUE)
            {
                var raw = (EXTENSION_DATA_VALUE)source;
                item.ExtensionDataValueID = new DbKey.ExtensionDataValueID(raw.ExtensionDataValueID);
                item.DataElementID = raw.DataElementID;
                item.XMLProperties = raw.XMLProperties;
                item.ExtensionDataPropertyID = new DbKey.ExtensionDataPropertyID(raw.ExtensionDataPropertyID);
                item.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "EXTENSION_DATA_VALUE", RawFileType.EXTENSION_DATA_VALUE);
            }
            return item;
        }   
    }
}
