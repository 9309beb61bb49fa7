/*
 * Loads the check-number range settings for one hierarchy node (minimum, maximum and next number)
 * by looking up CHECK_NUMBER_PARAMETER by HierStrucID.
 */
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbRvcCheckNumberParameter : DbRecordBase
    {
        public DbKey.ChkNumParamID ChkNumParamID;
        public DbKey.HierStrucID HierStrucID;
        public int MinCheck;
        public int MaxCheck;
        public int NextCheck;

        public static bool ReferencesFile(string args)
        {
            return args.ToUpper() == "CHECK_NUMBER_PARAMETER";
        }

        internal static DbRvcCheckNumberParameter Create(DataStoreClient ds, long id, object source)
        {
            DbRvcCheckNumberParameter check = new DbRvcCheckNumberParameter();

            // The id is treated as a HierStrucID, and source is ignored. When no row is found,
            // nothing is thrown and the returned object keeps its default field values.
            CHECK_NUMBER_PARAMETER rawRecord = ds.Find_CHECK_NUMBER_PARAMETER_By_HierStrucID(id);

            if (rawRecord != null)
            {
                check.ChkNumParamID = new DbKey.ChkNumParamID(rawRecord.ChkNumParamID);
                check.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                check.MinCheck = rawRecord.MinCheck;
                check.MaxCheck = rawRecord.MaxCheck;
                check.NextCheck = rawRecord.NextCheck;
            }

            return check;
        }
    }
}
