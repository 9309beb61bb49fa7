/***********************************************************
 *   DbActiveKdsTheme
 * 
 ***********************************************************/
using wsDataStoreTaskLib;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Read-only view of one ACTIVE_KDS_THEME raw record. It ties a hierarchy level to a KDS theme
    /// and a theme period through typed keys, and it overrides neither the object number nor the
    /// name accessors.
    /// </summary>
    public class DbActiveKdsTheme : DbRecordBase
    {
        public DbKey.ActiveKdsThemeID ActiveKdsThemeID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.KdsThemeID KdsThemeID;
        public DbKey.KdsThemePeriodID KdsThemePeriodID;
        public System.DateTime LastChangeTime;


        /// <summary>
        /// Returns true only when args names ACTIVE_KDS_THEME. ToUpper makes the match
        /// case-insensitive, so "active_kds_theme" also matches. A null args throws
        /// NullReferenceException.
        /// </summary>
        public static bool ReferencesFile(string args)
        {

            if (args.ToUpper() == "ACTIVE_KDS_THEME")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The activeKdsThemeID argument is never read; every field comes from source. If source is
        /// not an ACTIVE_KDS_THEME, DataStoreFailedException with PartNotFound is thrown and no
        /// record is returned.
        /// </summary>
        internal static DbActiveKdsTheme Create(DataStoreClient ds, long activeKdsThemeID, object source)
        {
            var newRec = new DbActiveKdsTheme();

            if (source is ACTIVE_KDS_THEME)
            {

                var record = (ACTIVE_KDS_THEME)source;

                newRec.ActiveKdsThemeID = new DbKey.ActiveKdsThemeID(record.ActiveKdsThemeID);
                newRec.HierStrucID = new DbKey.HierStrucID(record.HierStrucID);
                newRec.KdsThemeID = new DbKey.KdsThemeID(record.KdsThemeID);
                newRec.KdsThemePeriodID = new DbKey.KdsThemePeriodID(record.KdsThemePeriodID);
                // This is a plain assignment, so the stored time is kept exactly as the raw record
                // holds it.
                newRec.LastChangeTime = record.LastChangeTime;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "ACTIVE_KDS_THEME", RawFileType.ACTIVE_KDS_THEME);
            }


            return newRec;
        }
    }
}
