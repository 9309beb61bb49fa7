/*
 * Loads the TAIWAN_GUI prefix and threshold for one hierarchy node by HierStrucID. When no row
 * matches, Create still returns an object, with Prefix null and Threshold 0 from the field
 * defaults.
 */
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbRvcTaiwanGui : DbRecordBase
    {
        public DbKey.TaiwanGuiID TaiwanGuiID;
        public DbKey.HierStrucID HierStrucID;
        public string Prefix;
        public short Threshold;

        public static bool ReferencesFile(string args)
        {
            return args.ToUpper() == "TAIWAN_GUI";
        }

        internal static DbRvcTaiwanGui Create(DataStoreClient ds, long id, object source)
        {
            DbRvcTaiwanGui tw = new DbRvcTaiwanGui();

            // Create ignores source; id is the HierStrucID searched for.
            TAIWAN_GUI rawRecord = ds.Find_TAIWAN_GUI_By_HierStrucID(id);

            if (rawRecord != null)
            {
                tw.TaiwanGuiID = new DbKey.TaiwanGuiID(rawRecord.TaiwanGuiID);
                tw.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                tw.Prefix = rawRecord.Prefix;
                tw.Threshold = rawRecord.Threshold;
            }

            return tw;
        }
    }
}
