/*
 * Holds one tender media preamble row with start and end preamble strings, a length and an
 * AutoOnly flag for a TendMedID; ReferencesFile matches TENDER_MEDIA_PREAMBLE in any case.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbTmedPreambles : DbRecordBase
    {
        public DbKey.TenderMediaPreambleID TenderMediaPreambleID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.TendMedID TendMedID;
        public string StartPreamble;
        public string EndPreamble;
        public int PreambleLength;
        public bool AutoOnly;
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "TENDER_MEDIA_PREAMBLE") return true;
            return false;
        }
    }
}
