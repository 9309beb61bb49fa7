/*
 * Describes one string table row under the STRING_TABLE file name: its string id, the string
 * number entry it belongs to, a language key, a hierarchy key and the text.
 */
#region

using CommonUtilities;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbStringTable : DbRecordBase
    {
        public DbKey.StringID StringID = new DbKey.StringID(); // Key
        public DbStringEntry StringNumber = new DbStringEntry(); // Link
        public long PosRef = 0;
        public DbKey.LangID LangID = new DbKey.LangID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        /// <summary>
        /// StringText is null until assigned, and this class has no name or key overrides.
        /// </summary>
        public string StringText;

        // ReSharper disable once RedundantAssignment
        public static bool ReferencesFile(string args)
        {
            // Database files referenced by this record...
            if (args.ToUpper() == "STRING_TABLE")
            {
                return true;
            }

            return false;
        }
    }
}
