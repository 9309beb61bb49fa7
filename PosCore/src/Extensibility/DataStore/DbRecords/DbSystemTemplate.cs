/*
 * Holds one system template with its content embedded in ContentData, so ReferencesFile also
 * matches CONTENT_DATA as well as SYSTEM_TEMPLATE. The record reports SystemTemplateType as its
 * key through the base override.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbSystemTemplate : DbRecordBase
    {

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "SYSTEM_TEMPLATE")
            {
                return true;
            }
            if (args.ToUpper() == "CONTENT_DATA")
            {
                return true;
            }
            return false;
        }

        public DbKey.SystemTemplateID SystemTemplateID = new DbKey.SystemTemplateID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        /// <summary>
        /// A plain int. This class does no ordering by it.
        /// </summary>
        public int Priority; //formerly sys_ord
        public string SystemTemplateType; //formerly sys_id
        public DbKey.ContentDataID ContentDataID = new DbKey.ContentDataID();
        public string Description; //formerly sys_desc

        public DbContentData ContentData = new DbContentData();

        /// <summary>
        /// Returns SystemTemplateType as it is, so a null type yields a null key.
        /// </summary>
        public override string GetKey() { return SystemTemplateType; }
        public override bool SupportsKey() { return true; }
    }

}
