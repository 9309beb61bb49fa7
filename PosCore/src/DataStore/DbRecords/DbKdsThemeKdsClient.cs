/***********************************************************
 *   DbKdsThemeKdsClient
 * 
 ***********************************************************/
using wsDataStoreTaskLib;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Per-client settings for a KDS theme. The record joins a theme and a KDS client by key, and
    /// holds style object numbers and panel layout values copied from one KDS_THEME_KDS_CLIENT
    /// record.
    /// </summary>
    public class DbKdsThemeKdsClient : DbRecordBase
    {
        public DbKey.KdsThemeKdsClientID KdsThemeKdsClientID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.KdsThemeID KdsThemeID;
        public DbKey.KdsClientID KdsClientID;
        /// <summary>
        /// The toolbar and bumpbar styles are held as plain object numbers, not as DbKey wrappers
        /// like the theme and client references.
        /// </summary>
        public int KdsToolbarStyleObjNum;
        public int KdsBumpbarStyleObjNum;
        public int NumberOfPanels;
        public short PanelLayoutType;
        public short SerpentineModeType;
        /// <summary>
        /// PanelProportions, PanelChitColumns and PanelChitRows are copied verbatim. Nothing here
        /// splits them or checks them against NumberOfPanels.
        /// </summary>
        public string PanelProportions;
        public string PanelChitColumns;
        public string PanelChitRows;


        /// <summary>
        /// Case-insensitive match on KDS_THEME_KDS_CLIENT only; a null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {

            if (args.ToUpper() == "KDS_THEME_KDS_CLIENT")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The kdsThemeKdsClientID argument is not read, so only source supplies the keys. Any
        /// other source type throws PartNotFound.
        /// </summary>
        internal static DbKdsThemeKdsClient Create(DataStoreClient ds, long kdsThemeKdsClientID, object source)
        {
            var newRec = new DbKdsThemeKdsClient();

            if (source is KDS_THEME_KDS_CLIENT)
            {

                var record = (KDS_THEME_KDS_CLIENT)source;

                newRec.KdsThemeKdsClientID = new DbKey.KdsThemeKdsClientID(record.KdsThemeKdsClientID);
                newRec.HierStrucID = new DbKey.HierStrucID(record.HierStrucID);
                newRec.KdsThemeID = new DbKey.KdsThemeID(record.KdsThemeID);
                newRec.KdsClientID = new DbKey.KdsClientID(record.KdsClientID);
                newRec.KdsToolbarStyleObjNum = record.KdsToolbarStyleObjNum;
                newRec.KdsBumpbarStyleObjNum = record.KdsBumpbarStyleObjNum;
                newRec.NumberOfPanels = record.NumberOfPanels;
                newRec.PanelLayoutType = record.PanelLayoutType;
                newRec.SerpentineModeType = record.SerpentineModeType;
                newRec.PanelProportions = record.PanelProportions;
                newRec.PanelChitColumns = record.PanelChitColumns;
                newRec.PanelChitRows = record.PanelChitRows;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "KDS_THEME_KDS_CLIENT", RawFileType.KDS_THEME_KDS_CLIENT);
            }


            return newRec;
        }
    }
}
