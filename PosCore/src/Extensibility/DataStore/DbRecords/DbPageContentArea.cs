/*
 * Holds one content area of a page. It is tied to its DbPage by PageID and to its content by
 * ContentDataID, and the content itself is embedded in ContentData. ReferencesFile matches both
 * PAGE_CONTENT_AREA and CONTENT_DATA in any letter case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbPageContentArea : DbRecordBase
    {
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "PAGE_CONTENT_AREA")
            {
                return true;
            }
            if (args.ToUpper() == "CONTENT_DATA")
            {
                return true;
            }
            return false;
        }

        public DbKey.PageContentAreaID PageContentAreaID = new DbKey.PageContentAreaID();
        public DbKey.ContentDataID ContentDataID = new DbKey.ContentDataID();
      
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.PageID PageID = new DbKey.PageID();

        /// <summary>
        /// A free-form string. This class exposes no key override for it.
        /// </summary>
        public string DynamicAreaKey;

        public DbStringEntry Description = new DbStringEntry(); //formerly sys_desc        
        public int ChangeSetObjNum; //formerly chngst_num

        public DbContentData ContentData = new DbContentData();
    }

}
