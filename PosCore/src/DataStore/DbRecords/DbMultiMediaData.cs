/*
 * Holds one multimedia data row, the raw MediaData bytes for a MediaID and LangID; ReferencesFile
 * matches MULTIMEDIA_DATA in any letter case.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbMultiMediaData : DbRecordBase
    {
        public DbKey.MediaDataID MediaDataID;
        public DbKey.MediaID MediaID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.LangID LangID;
        public byte[] MediaData;
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "MULTIMEDIA_DATA") return true;
            return false;
        }
    }
}
