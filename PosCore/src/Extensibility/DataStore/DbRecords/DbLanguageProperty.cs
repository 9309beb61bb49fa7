/*
 * Holds a language settings row: its own key, the language key, the hierarchy key, a language
 * index and whether the language is the second print language. It overrides neither the name nor
 * the object-number methods, so those stay with DbRecordBase.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using Ms.Utilities.Object;
    using Ms.Utilities.Primitives;
    using static DbKey;

    public class DbLanguageProperty : DbRecordBase
    {
        //SEMANTIC: compliant(2014-01-10)
        public DbKey.LangPropertyID LangPropertyID = new DbKey.LangPropertyID();
        //SEMANTIC: compliant(2014-01-10)
        public DbKey.LangID LangID = new DbKey.LangID();
        //SEMANTIC: compliant(2014-01-10)
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        //LangIndex int not null
        public int LangIndex;
        //Is2ndPrintLang bit not null
        public bool Is2ndPrintLang;

        //Regenerated: 2013-12-05
        //Due to Elmetor.PosCore.Data.Interfaces.EDb.IDbTypeRecords.ReferencesFile(String args)
        public static bool ReferencesFile(string args)
        {
            // Any casing of LANGUAGE_PROPERTY returns true, and every other name returns false.
            switch (args.ToUpper())
            {
                default:
                    return false;
                case "LANGUAGE_PROPERTY":
                    return true;
            }
        }
    }
}
