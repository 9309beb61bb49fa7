using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// DbTEAM_MEMBER_DEF - supports reloading the TEAM_MEMBER_DEF file.
    /// </summary>
    public class DbTEAM_MEMBER_DEF
    {
        /// <summary>
        /// Only triggers a reload of the TEAM_MEMBER_DEF file. This type holds no records.
        /// </summary>
        public static void ReloadFile(DataStoreClient ds)
        {
            ds.ReloadFile("TEAM_MEMBER_DEF");
        }
    }
}
