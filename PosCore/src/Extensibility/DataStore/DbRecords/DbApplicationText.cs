/*
 * Holds one application text record as public fields. The static ReferencesFile check recognises
 * only APPLICATION_TEXT, in any letter case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbApplicationText : DbRecordBase
    {

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "APPLICATION_TEXT")
            {
                return true;
            }
            return false;
        }

        public DbKey.ApplicationTextID ApplicationTextID = new DbKey.ApplicationTextID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbStringEntry Text = new DbStringEntry(); //formerly name
        /// <summary>
        /// Stored as a single byte, so values run from 0 to 255.
        /// </summary>
        public byte ApplicationKey;
        public string TextKey;
    }

}
