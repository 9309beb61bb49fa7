/*
 * Holds one void reason with a name and an index, and exposes Name through the base name accessor.
 * ReferencesFile matches VOID_REASON in any letter case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbVoidReason : DbRecordBase
    {
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "VOID_REASON")
            {
                return true;
            }
            return false;
        }

        public DbKey.VoidReasonID VoidReasonID = new DbKey.VoidReasonID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbStringEntry Name = new DbStringEntry(); //formerly name
        /// <summary>
        /// Because the index can repeat, code that needs exactly one row should look it up by
        /// VoidReasonID instead.
        /// </summary>
        public short VoidReasonIndex; //formerly vd_index; DB allows for duplicates

        public override DbStringEntry GetName() { return Name; }
        public override bool SupportsName() { return true; }
    }
}
