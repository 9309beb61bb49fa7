using System;
using Elmetor.PosCore.Extensibility.Ops;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbMenuItemGroupDetail
    {
        #region Database Fields
        // there is no index for the “exclude” sense of this relationship , since we are just checking for >0 includes and ==0 excludes 
        public DbKey.MenuItemGroupDetailID MenuItemGroupDetailID = new DbKey.MenuItemGroupDetailID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.MenuItemGroupID MenuItemGroupID = new DbKey.MenuItemGroupID();
        public int GroupType;
        public bool Exclude;
        public int StartObjectNumber;
        public int EndObjectNumber;
        public decimal PromotionPrice;


        #endregion
        #region public methods

        /// <summary>
        /// An end of 0 means "exactly start". For example, start 5 and end 0 matches only 5, while
        /// start 10 and end 20 matches 10 through 20 inclusive. With end 0 the second test can pass
        /// only when start and objNum are both 0 or below, so start 0 and end 0 matches 0.
        /// </summary>
        static public bool CheckRange (long objNum, long startNum, long endNum )
        {
            if ((endNum == 0) && (objNum == startNum))
            {
                return true;
            }
            if ((objNum >= startNum) && (objNum <= endNum))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Reurns TRUE if this detail object covers / includes / excludes the given detail object.
        /// </summary>
        /// <param name="dtl"></param>
        /// <returns></returns>
        internal bool Contains(MenuItemDetail dtl)
        {
            long objNum = 0;

            switch (GroupType)
            {
                case 1:
                    return true;
                case 2:
                    objNum = dtl.MajGrpObjNum;
                    break;
                case 3:
                    objNum = dtl.FamGrpObjNum;
                    break;
                case 4:
                    objNum = dtl.MiObjNum;
                    break;
                case 5:
                    objNum = dtl.DscntItmzrIndex;
                    break;
                default:
                    return false;
            }
            return CheckRange(objNum, StartObjectNumber, EndObjectNumber);

        }
        #endregion

        #region extra methods

        /// <summary>
        /// Returns TRUE if this object could invoke reading a file.
        /// If this returns TRUE then PopulateFile() should be called.
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "MENU_ITEM_GROUP_DETAIL")
            {
                return true;
            }
            return false;
        }

        #endregion
    }
}
