/*
 * Holds one macro step row: a StepNumber within a MacroID plus the key type, key number and level
 * indexes it uses; ReferencesFile matches MACRO_STEP in any case.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbMacroStep : DbRecordBase
    {
        public DbKey.MacroStepID MacroStepID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.MacroID MacroID;
        public int StepNumber;
        public int KeyType;
        public int KeyNumber;
        public int MainLevelIndex;
        public int SubLevelIndex;
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "MACRO_STEP") return true;
            return false;
        }
    }
}
