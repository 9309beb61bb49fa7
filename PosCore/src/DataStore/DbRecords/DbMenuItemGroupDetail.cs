/*
 * Describes one line of a menu item group as a type selector plus an object-number range. It tests
 * whether a menu item detail falls inside that range. Contains uses GroupType to choose which
 * number of the detail to test and passes it to CheckRange. Create builds the object from a raw
 * MENU_ITEM_GROUP_DETAIL record, and unlike the other record classes here it has no base class.
 */
using System;

using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbMenuItemGroupDetail 
    {

        public DbKey.MenuItemGroupDetailID MenuItemGroupDetailID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.MenuItemGroupID MenuItemGroupID;
        public int GroupType;
        public Boolean Exclude;
        public int StartObjectNumber;
        public int EndObjectNumber;
        public decimal PromotionPrice;

        /// <summary>
        /// Numbering starts at 1. A GroupType of 0 or above 5 falls to the default branch of
        /// Contains and matches nothing.
        /// </summary>
        public enum EGroupType
        {
            All = 1,
            MajorGroup,
            FamilyGroup,
            MenuItem,
            MiClassDiscountGroup,
        }


        /// <summary>
        /// All matches any detail without checking the range. Exclude is not read here, so the
        /// result only says whether the detail is in range. For MiClassDiscountGroup, the detail's
        /// DscntItmzrIndex is the value compared against the range.
        /// </summary>
        internal Boolean Contains(DbMenuItemDetail dtl)
        {
            long objNumToCheck = 0;
            switch (GroupType)
            {
                case (int)EGroupType.All:
                    return true;
                case (int)EGroupType.MajorGroup:
                    objNumToCheck = dtl.MajGrpObjNum;
                    break;
                case (int)EGroupType.FamilyGroup:
                    objNumToCheck = dtl.FamGrpObjNum;
                    break;
                case (int)EGroupType.MenuItem:
                    objNumToCheck = dtl.MiObjNum;
                    break;
                case (int)EGroupType.MiClassDiscountGroup:
                    objNumToCheck = dtl.DscntItmzrIndex;
                    break;
                default:
                    return false;
            }
            
            return CheckRange(objNumToCheck, this.StartObjectNumber, this.EndObjectNumber);
        }

        /// <summary>
        /// An end of 0 means a single value: start 7, end 0 matches only 7, because 8 &lt;= 0 fails
        /// the second test. Otherwise both ends are inclusive: start 10, end 20 matches 10 through
        /// 20.
        /// </summary>
        static public Boolean CheckRange(long objNum, long startNum, long endNum)
        {
            if ((endNum == 0) && (objNum == startNum))
                return true;
            else if ((objNum >= startNum) && (objNum <= endNum))
                return true;
            else
                return false;
        }


        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "MENU_ITEM_GROUP_DETAIL")
                return true;
            return false;
        }


        /// <summary>
        /// menuItemGroupDetailID is not read. A source of the wrong type, or null, throws
        /// PartNotFound tagged with MENU_ITEM_GROUP_DETAIL.
        /// </summary>
        internal static DbMenuItemGroupDetail Create(DataStoreClient ds, int menuItemGroupDetailID, object source)
        {
            DbMenuItemGroupDetail dbMenuItemGroupDetail = new DbMenuItemGroupDetail();
            if (source is MENU_ITEM_GROUP_DETAIL)
            {
                MENU_ITEM_GROUP_DETAIL rec = (MENU_ITEM_GROUP_DETAIL)source;
                dbMenuItemGroupDetail.MenuItemGroupDetailID = new DbKey.MenuItemGroupDetailID(rec.MenuItemGroupDetailID);
                dbMenuItemGroupDetail.HierStrucID = new DbKey.HierStrucID (rec.HierStrucID);
                dbMenuItemGroupDetail.MenuItemGroupID = new DbKey.MenuItemGroupID (rec.MenuItemGroupID);
                dbMenuItemGroupDetail.GroupType = rec.GroupType;
                dbMenuItemGroupDetail.Exclude = rec.Exclude;
                dbMenuItemGroupDetail.StartObjectNumber = rec.StartObjectNumber;
                dbMenuItemGroupDetail.EndObjectNumber = rec.EndObjectNumber;
                dbMenuItemGroupDetail.PromotionPrice = rec.PromotionPrice;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "MENU_ITEM_GROUP_DETAIL",
                        RawFileType.MENU_ITEM_GROUP_DETAIL);
            }

            return dbMenuItemGroupDetail;

        }






    }
}
