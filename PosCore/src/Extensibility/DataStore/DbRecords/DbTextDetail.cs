/*
 * Holds one text line attached to a check detail, with LangID kept as a plain int rather than a
 * DbKey. It is a plain class, and ReferencesFile matches TEXT_DETAIL in any letter case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbTextDetail
    {

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "TEXT_DETAIL")
            {
                return true;
            }
            return false;
        }

        public DbKey.TextDtlID TextDtlID = new DbKey.TextDtlID();
        public DbKey.CheckDetailID CheckDetailID = new DbKey.CheckDetailID(); //formerly ck_dtl_id
        public string Text; //formerly text
        public int LangID; //formerly lang_id
    }
}
