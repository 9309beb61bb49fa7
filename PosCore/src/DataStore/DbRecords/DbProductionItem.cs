/*
 * Turns a raw PRODUCTION_ITEM row into a typed record. Create copies the columns, wraps the IDs
 * and sets up Name through the data store. The record exposes both ObjectNumber and Name through
 * the base-class hooks.
 */
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbProductionItem : DbRecordBase
    {
        public DbKey.ProductionItemID ProductionItemID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbStringEntry Name;
        /// <summary>
        /// The highlight scheme is kept as a plain object number rather than a DbKey ID. ShelfLife
        /// is copied as a plain int with no conversion.
        /// </summary>
        public int KdsHighlightSchemeObjNum;
        public int ShelfLife;

        /// <summary>
        /// Matching ignores letter case because args is upper-cased. A null args throws
        /// NullReferenceException.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "PRODUCTION_ITEM") return true;
            return false;
        }

        public override int GetObjectNumber() { return ObjectNumber; }
        public override bool SupportsObjectNumber() { return true;  }       
        
        public override DbStringEntry GetName() { return Name; }
        public override bool SupportsName() { return true;  }


        internal static DbProductionItem Create(DataStoreClient ds, long productionItemID, object source)
        {
            var item = new DbProductionItem();
            // A null source, or any other source type, throws PartNotFound.
            if (source is PRODUCTION_ITEM)
            {
                var raw = (PRODUCTION_ITEM)source;
                item.ProductionItemID = new DbKey.ProductionItemID(raw.ProductionItemID);
                item.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                item.ObjectNumber = raw.ObjectNumber;
                item.Name.Initialize(ds, raw.NameID);
                item.KdsHighlightSchemeObjNum = raw.KdsHighlightSchemeObjNum;
                item.ShelfLife = raw.ShelfLife;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "PRODUCTION_ITEM", RawFileType.PRODUCTION_ITEM);
            }
            return item;
        }        
    }
}
