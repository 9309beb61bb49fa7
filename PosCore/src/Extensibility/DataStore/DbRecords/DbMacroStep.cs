/*
 * Holds one MACRO_STEP row: a step number, key type and number, and two level indexes as ints,
 * plus the row, hierarchy and macro keys. ReferencesFile matches the table name in any case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbMacroStep : DbRecordBase
    {
        public int StepNumber;
        public int KeyType;
        public int KeyNumber;
        public int MainLevelIndex;
        public int SubLevelIndex;

        /// <summary>
        /// Returns true only when upper-cased args equals MACRO_STEP; null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "MACRO_STEP")
            {
                return true;
            }

               return false;
        }

        public DbKey.MacroStepID MacroStepID = new DbKey.MacroStepID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        /// <summary>
        /// MacroID holds a separate key from MacroStepID, which identifies this row.
        /// </summary>
        public DbKey.MacroID MacroID = new DbKey.MacroID();
    }
}
