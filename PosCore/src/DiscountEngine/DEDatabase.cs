using System;
using System.Collections.Generic;
using Elmetor.PosCore.Common;
using EGateway.Interfaces;
using CAObjectList;

using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.DiscountEngine
{
    /// <summary>
    /// The sole job of this class is to encapsulate dependence on the database.  When you need to read something
    /// from the database, or do something that requires specific knowledge of how the database is constructed,
    /// this is where to put the code.  By encapsulating this information within a class, this will allow us the most
    /// flexibility for making future modifications.
    /// </summary>
    public class DEDatabase
    {
        /// <summary>
        /// Checks whether automatic discounts are enabled for the revenue center.
        /// </summary>
        /// <param name="rvcParm">the revenue center DbRecord </param>
        /// <returns>true is automatic discounts are enabled, false otherwise</returns>
        public static bool RvcAutoDiscountsEnabled(DbRevenueCenterParameter rvcParm)
        {
            return rvcParm.General.EnableAutoDscCalc;
        }

        /// <summary>
        /// Check to see if this menu item is part of the discount's trigger group.
        /// </summary>
        /// <param name="ds">datastore</param>
        /// <param name="dtl">menu item detail</param>
        /// <param name="menuItemGroupObjNum">menu item group object number</param>
        /// <param name="promotionPrice">returned promotion price</param>
        /// <returns>return true if this menu item is part of the menu item group, false otherwise</returns>
        public static bool MenuItemInMenuItemGroup(DataStoreClient ds, DbMenuItemDetail dtl, int menuItemGroupObjNum, ref decimal promotionPrice)
        {
            // A missing group is passed on as null, which the overload below reports as no match
            // instead of failing.
            DbMenuItemGroup grp = ds.ReadMenuItemGroupByNum(menuItemGroupObjNum);
            return MenuItemInMenuItemGroup(dtl, grp, ref promotionPrice);
        }

        /// <summary>
        /// Check to see if this menu item is part of the discount's trigger group.
        /// </summary>
        /// <param name="dtl">menu item detail</param>
        /// <param name="grp">menu item group</param>
        /// <param name="promotionPrice">returned promotion price</param>
        /// <returns>return true if this menu item is part of the menu item group, false otherwise</returns>
        public static bool MenuItemInMenuItemGroup(DbMenuItemDetail dtl, DbMenuItemGroup grp, ref decimal promotionPrice)
        {
            // A null group means the item cannot match, so callers may pass the result of a lookup
            // unchecked.
            if (grp == null)
            {
                return false;
            }

            return grp.Contains(dtl, ref promotionPrice);
        }


        /// <summary>
        /// Check to see if this menu item is part of the discount's trigger or award group.
        /// </summary>
        /// <param name="dtl">menu item detail</param>
        /// <param name="definition">discount definition</param>
        /// <param name="miGroup">menu item group</param>
        /// <param name="condMiGroup">condiment menu item group, may be null</param>
        /// <param name="promoPrice">returned promotion price</param>
        /// <returns>true if the menu item (and, when required, one of its condiments) matches, false otherwise</returns>
        public static bool MenuItemAndCondimentInTriggerMenuItemGroup(DbMenuItemDetail dtl, DbDiscount definition, DbMenuItemGroup miGroup, DbMenuItemGroup condMiGroup, ref decimal promoPrice)
        {
            // Combo main and side items are rejected here unless the discount explicitly allows
            // combo side discounts.
            if ((dtl.IsComboMealMainOrSide) && (false == definition.AllowComboSideDiscount))
            {
                return false;
            }
            // Effectivity is judged at the item's posting time, so items rung at different times
            // on one check can differ.
            if (!DiscountEffectiveForMenuItem(dtl, definition))
            {
                return false;
            }


            // Check this menu item to see if it is an item trigger.
            if (!MenuItemInMenuItemGroup(dtl, miGroup, ref promoPrice))
            {
                return false;
            }

            // With no condiment group configured, the menu item match alone is enough.
            if (condMiGroup == null)
            {
                return true;
            }
            foreach (DbMenuItemDetail mod in dtl.Condiments)
            {
                decimal condimentPromoPrice = 0;

                // A condiment modified by the "no" prefix was removed from the order, so it never
                // satisfies the condiment requirement.
                if (!mod.ModifiedByTheNoPrefix && MenuItemInMenuItemGroup(mod, condMiGroup, ref condimentPromoPrice))
                {
                    return true;
                }
            }
            // A condiment group was required but no qualifying condiment was found on the item.
            return false;
        }

        /// <summary>
        /// Wraps each discount definition in a DEDscDef.
        /// </summary>
        /// <param name="defs">discount definitions</param>
        /// <returns>the list of wrapped discount definitions</returns>
        public static List<DEDscDef> GetAutoDiscounts(List<DbDiscount> defs)
        {
            // One wrapper per definition, in the same order as the input; an empty input gives an
            // empty list.
            List<DEDscDef> dList = new List<DEDscDef>();
            foreach (DbDiscount def in defs)
            {
                DEDscDef dd = new DEDscDef(def);
                dList.Add(dd);
            }
            return dList;
        }

        public static string GetDiscountName(DbDiscount definition, long langId)
        {
            // Produces text such as "#12 Happy Hour" from the object number and the localized
            // name.
            return String.Format("#{0} {1}", definition.ObjectNumber, definition.Name.GetText(langId));
        }

        public static bool IsDiscountAllowedInRvc(DbDiscount definition, DbRvcConfiguration rvcConfig)
        {
            // The masks are strings of '0' and '1' compared position by position; the discount is
            // allowed when any position is '1' in both. This walks the discount's mask length, so
            // the revenue center mask must be at least as long.
            for (int index = 0; index < definition.RvcGroupMask.Length; index++)
            {
                if (definition.RvcGroupMask[index] != '1')
                {
                    continue;
                }
                if (rvcConfig.RvcGroupMask[index] == '1')
                {
                    return true;
                }
            }
            return false;
        }
        public static bool IsDiscountEffective(DateTime dateTime, DbDiscount dsc_def)
		{
            // An effectivity id of zero means the discount has no schedule and is always
            // effective.
            if (dsc_def.EffectivityID == 0)
            {
                return true;
            }
            return dsc_def.Effectivity.IsEffective(dateTime);
		}

        public static bool DiscountEffectiveForMenuItem(DbMenuItemDetail dtl, DbDiscount definition)
        {
            // An item without a posting time is judged against the current time.
            return IsDiscountEffective(dtl.DetailPostingTime == DateTime.MinValue  ? DateTime.Now : dtl.DetailPostingTime, definition);
        }
    }
}
