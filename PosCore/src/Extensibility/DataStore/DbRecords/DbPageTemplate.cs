/*
 * Holds one page template, identified by object number and name, with its content embedded in
 * ContentData. For that reason ReferencesFile also matches CONTENT_DATA as well as PAGE_TEMPLATE.
 * DbPage refers to a template through the same PageTemplateID type.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbPageTemplate : DbRecordBase
    {
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "PAGE_TEMPLATE")
            {
                return true;
            }
            if (args.ToUpper() == "CONTENT_DATA")
            {
                return true;
            }
            return false;
        }

        public DbKey.PageTemplateID PageTemplateID = new DbKey.PageTemplateID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public int ObjectNumber; //formerly int_tmplt_num
        /// <summary>
        /// Held per row as a plain bool. This class does not enforce a single default.
        /// </summary>
        public bool IsDefault;
        public DbStringEntry Name = new DbStringEntry(); //formerly templ_nme
        public DbKey.ContentDataID ContentDataID = new DbKey.ContentDataID();

        public DbContentData ContentData = new DbContentData();

        /// <summary>
        /// Both ObjectNumber and Name are reported through the base accessors, in the same way as
        /// DbPage.
        /// </summary>
        public override int GetObjectNumber() { return ObjectNumber; }
        public override bool SupportsObjectNumber() { return true; }

        public override DbStringEntry GetName() { return Name; }
        public override bool SupportsName() { return true; }
    }

}
