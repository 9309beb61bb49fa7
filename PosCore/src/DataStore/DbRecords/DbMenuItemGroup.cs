/*
 * Builds a menu item group record from a MENU_ITEM_GROUP row plus every MENU_ITEM_GROUP_DETAIL row
 * found for the group ID, and answers whether a menu item detail belongs to the group. Membership
 * is decided by walking the detail entries. Any matching entry flagged Exclude makes the answer
 * false at once. Otherwise, at least one match makes it true. One overload also hands back the
 * promotion price of the matching entry, and ReferencesFile names both tables that Create reads.
 */
using System;
using System.Collections.Generic;

using Elmetor.PosCore;
using Elmetor.PosCore.DataStore;

namespace Elmetor.PosCore.DataStore.DbRecords {
    /// <summary>
    /// The MenuItemGroup class provides all menu item group definitions
    ///     required for menu item sales
    /// </summary>
    public class DbMenuItemGroup : DbRecordBase {
        public DbKey.MenuItemGroupID MenuItemGroupID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbStringEntry Name;
        public int Threshold;
        public int TaxClassObjNum;
        public int GroupType;

        /// <summary>
        /// Starts empty, so both Contains overloads return false on a group that Create has not
        /// filled; Create replaces it with a new list.
        /// </summary>
        public List<DbMenuItemGroupDetail> Detail = new List<DbMenuItemGroupDetail>();

        //------------------------------------------------------
        public bool Contains(DbMenuItemDetail dtl, ref decimal promotionPriceOrPercent) {
            bool found = false;

            foreach (DbMenuItemGroupDetail d in Detail) {
                if (d.Contains(dtl)) {
                    if (d.Exclude == true)
                        return false;

                    found = true;
                    promotionPriceOrPercent = d.PromotionPrice;
                }
            }

            return found;
        }

        //------------------------------------------------------
        public bool Contains(DbMenuItemDetail dtl) {
            bool found = false;
            foreach (DbMenuItemGroupDetail d in Detail) {
                if (d.Contains(dtl)) {
                    if (d.Exclude == true)
                        return false;

                    found = true;
                }
            }

            return found;
        }

        //------------------------------------------------------
        public static bool ReferencesFile(string args) {
            // Both tables are matched because Create reads the group row and its detail rows.
            if (args.ToUpper() == "MENU_ITEM_GROUP") return true;
            if (args.ToUpper() == "MENU_ITEM_GROUP_DETAIL") return true;

            return false;
        }

        //------------------------------------------------------
        public override int GetObjectNumber() { return ObjectNumber; }

        public override bool SupportsObjectNumber() { return true; }

        //------------------------------------------------------
        public override DbStringEntry GetName() { return Name; }

        public override bool SupportsName() { return true; }

        //------------------------------------------------------
        internal static DbMenuItemGroup Create(DataStoreClient ds, int menuItemGroupID, object source) {

            DbMenuItemGroup record = new DbMenuItemGroup();

            // A null or differently typed source is rejected below, before any detail lookup
            // happens.
            if (source is RawRecords.MENU_ITEM_GROUP row) {
                record.MenuItemGroupID = new DbKey.MenuItemGroupID(row.MenuItemGroupID);
                record.HierStrucID = new DbKey.HierStrucID(row.HierStrucID);
                record.ObjectNumber = row.ObjectNumber;
                record.Name.Initialize(ds, row.NameID);
                record.Threshold = row.Threshold;
                record.TaxClassObjNum = row.TaxClassObjNum;
                record.GroupType = row.GroupType;
            } else {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "MENU_ITEM_GROUP", RawFileType.MENU_ITEM_GROUP);
            }

            List<RawRecords.MENU_ITEM_GROUP_DETAIL> detailRows;

            // Details are looked up by the menuItemGroupID argument, not by the row's own
            // MenuItemGroupID, so callers must pass the ID of the same row.
            detailRows = ds.Find_MENU_ITEM_GROUP_DETAIL_List_By_MenuItemGroupID(menuItemGroupID);
            record.Detail = new List<DbMenuItemGroupDetail>();
            foreach (RawRecords.MENU_ITEM_GROUP_DETAIL detailRow in detailRows) {
                DbMenuItemGroupDetail detail = new DbMenuItemGroupDetail();
                // Added before its fields are set; the list holds the reference, so the
                // assignments below still show up in it.
                record.Detail.Add(detail);
                detail.MenuItemGroupDetailID = new DbKey.MenuItemGroupDetailID(detailRow.MenuItemGroupDetailID);
                detail.HierStrucID = new DbKey.HierStrucID(detailRow.HierStrucID);
                detail.MenuItemGroupID = new DbKey.MenuItemGroupID(detailRow.MenuItemGroupID);
                detail.GroupType = detailRow.GroupType;
                detail.Exclude = detailRow.Exclude;
                detail.StartObjectNumber = detailRow.StartObjectNumber;
                detail.EndObjectNumber = detailRow.EndObjectNumber;
                detail.PromotionPrice = detailRow.PromotionPrice;
            }

            return record;
        }
    }
}
