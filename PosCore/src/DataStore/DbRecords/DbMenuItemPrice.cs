/*
 * Holds one price row of a menu item definition, linked to it by MenuItemDefID, with its price,
 * prep cost, tax class and related keys. Create builds it from a raw MENU_ITEM_PRICE record.
 * ReloadFile and ReferencesFile both name the MENU_ITEM_PRICE file.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbMenuItemPrice : DbRecordBase
    {

        public DbKey.MenuItemPriceID MenuItemPriceID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.MenuItemDefID MenuItemDefID;
        public int SequenceNum;
        public int MenuLvlIndex;
        /// <summary>
        /// Create replaces this with Bits built from the record, so the initializer only matters
        /// for an object made without Create.
        /// </summary>
        public Bits OptionBits = new Bits(1);
        public decimal Price;
        public decimal PrepCost;
        public DbKey.RecipeNameID RecipeNameID;
        public DbKey.PriceGroupID PriceGroupID;
        public int TaxClassObjNum;
        public int ChangeSetObjNum;
        public long PosRef;
        public int ServiceChargeGroupObjNum;


        public static void ReloadFile(DataStoreClient ds)
        {
            ds.ReloadFile("MENU_ITEM_PRICE");
        }

        /// <summary>
        /// Reads bit 1 of OptionBits.
        /// </summary>
        public bool TBD { get { return this.OptionBits.CheckBit(1); } }

        /// <summary>
        /// Case-insensitive match through ToUpper. A null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "MENU_ITEM_PRICE")
                return true;
            return false;
        }

        /// <summary>
        /// menuItemPriceID is not read. A source of any other type, including null, throws
        /// PartNotFound tagged with MENU_ITEM_PRICE.
        /// </summary>
        internal static DbMenuItemPrice Create(DataStoreClient ds, long menuItemPriceID, object source)
        {
            DbMenuItemPrice dbMenuItemPrice = new DbMenuItemPrice();
            if (source is MENU_ITEM_PRICE)
            {
                MENU_ITEM_PRICE rec = (MENU_ITEM_PRICE)source;
                dbMenuItemPrice.MenuItemPriceID = new DbKey.MenuItemPriceID (rec.MenuItemPriceID);
                dbMenuItemPrice.HierStrucID     = new DbKey.HierStrucID     (rec.HierStrucID);
                dbMenuItemPrice.MenuItemDefID   = new DbKey.MenuItemDefID   (rec.MenuItemDefID);
                dbMenuItemPrice.SequenceNum     = rec.SequenceNum;
                dbMenuItemPrice.MenuLvlIndex    = rec.MenuLvlIndex;
                dbMenuItemPrice.OptionBits      = new Bits(rec.OptionBits);
                dbMenuItemPrice.Price           = rec.Price;
                dbMenuItemPrice.PrepCost        = rec.PrepCost;
                dbMenuItemPrice.RecipeNameID    = new DbKey.RecipeNameID    (rec.RecipeNameID);
                dbMenuItemPrice.PriceGroupID    = new DbKey.PriceGroupID    (rec.PriceGroupID);
                dbMenuItemPrice.TaxClassObjNum  = rec.TaxClassObjNum;
                dbMenuItemPrice.ChangeSetObjNum = rec.ChangeSetObjNum;
                dbMenuItemPrice.PosRef          = rec.PosRef;
                dbMenuItemPrice.ServiceChargeGroupObjNum = rec.ServiceChargeGroupObjNum;

            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "MENU_ITEM_PRICE", 
                        RawFileType.MENU_ITEM_PRICE);
            }

            return dbMenuItemPrice;
        }


    }


 }
