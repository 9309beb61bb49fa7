/*
 * Holds one page record with its name, object number and template references. Name and
 * ObjectNumber are exposed through the base accessor overrides. ReferencesFile matches only PAGE,
 * not PAGE_TEMPLATE, even though the page refers to a template.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbPage : DbRecordBase
    {
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "PAGE")
            {
                return true;
            }
            return false;
        }

        public DbKey.PageID PageID = new DbKey.PageID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbStringEntry Name = new DbStringEntry(); //formerly name
        public int ObjectNumber; //formerly intrnl_num
        public int ChangeSetObjNum; //formerly chngst_num
        public DbKey.PageTemplateID PageTemplateID = new DbKey.PageTemplateID();
        /// <summary>
        /// The template appears here in several forms: by PageTemplateID key, by type and internal
        /// name, and by PageTemplateNum. This class does not check them against one another.
        /// </summary>
        public int TemplateType;
        public string InternalTemplate;

        //This will be an XML string
        public string TemplateConfiguration;
        public int PageTemplateNum;

        public override int GetObjectNumber() { return ObjectNumber; }
        public override bool SupportsObjectNumber() { return true; }

        public override DbStringEntry GetName() { return Name; }
        public override bool SupportsName() { return true; }
    }

}
