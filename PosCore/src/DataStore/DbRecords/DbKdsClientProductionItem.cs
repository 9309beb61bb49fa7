/*
 * Turns a raw KDS_CLIENT_PRODUCTION_ITEM row into a typed record that links a KDS client, held by
 * its DbKey ID, to a production item, held by a plain object number.
 */
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbKdsClientProductionItem : DbRecordBase
    {
        public DbKey.KdsClientProdItemID KdsClientProdItemID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.KdsClientID KdsClientID;
        /// <summary>
        /// This is kept as a plain int object number, not a DbKey ID.
        /// </summary>
        public int ProductionItemObjNum;
        public short PersistenceType;


        /// <summary>
        /// The match ignores letter case and covers the one table name. A null args throws
        /// NullReferenceException.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "KDS_CLIENT_PRODUCTION_ITEM") return true;
            return false;
        }


        internal static DbKdsClientProductionItem Create(DataStoreClient ds, long kdsClientProdItemID, object source)
        {
            var item = new DbKdsClientProductionItem();
            // A null source, or any other source type, throws PartNotFound.
            if (source is KDS_CLIENT_PRODUCTION_ITEM)
            {
                var raw = (KDS_CLIENT_PRODUCTION_ITEM)source;
                item.KdsClientProdItemID = new DbKey.KdsClientProdItemID(raw.KdsClientProdItemID);
                item.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                item.KdsClientID = new DbKey.KdsClientID(raw.KdsClientID);
                item.ProductionItemObjNum = raw.ProductionItemObjNum;
                item.PersistenceType = raw.PersistenceType;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "KDS_CLIENT_PRODUCTION_ITEM", RawFileType.KDS_CLIENT_PRODUCTION_ITEM);
            }
            return item;
        }        
    }
}
