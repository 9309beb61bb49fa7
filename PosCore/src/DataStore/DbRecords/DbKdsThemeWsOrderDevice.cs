/***********************************************************
 *   DbKdsThemeWsOrderDevice
 * 
 ***********************************************************/
using wsDataStoreTaskLib;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Links a workstation to a KDS theme with an order device mask string, copied from one
    /// KDS_THEME_WS_ORDER_DEVICE record.
    /// </summary>
    public class DbKdsThemeWsOrderDevice : DbRecordBase
    {
        public DbKey.KdsThemeWsOrderDeviceID KdsThemeWsOrderDeviceID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.WorkstationID WorkstationID;
        public DbKey.KdsThemeID KdsThemeID;
        /// <summary>
        /// Kept as the raw string; nothing here interprets it.
        /// </summary>
        public string OrderDeviceMask;


        /// <summary>
        /// Case-insensitive match on KDS_THEME_WS_ORDER_DEVICE only; a null args throws
        /// NullReferenceException.
        /// </summary>
        public static bool ReferencesFile(string args)
        {

            if (args.ToUpper() == "KDS_THEME_WS_ORDER_DEVICE")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The kdsThemeWsOrderDeviceID argument is not read. Any source that is not a
        /// KDS_THEME_WS_ORDER_DEVICE throws DataStoreFailedException with PartNotFound.
        /// </summary>
        internal static DbKdsThemeWsOrderDevice Create(DataStoreClient ds, long kdsThemeWsOrderDeviceID, object source)
        {
            var newRec = new DbKdsThemeWsOrderDevice();

            if (source is KDS_THEME_WS_ORDER_DEVICE)
            {

                var record = (KDS_THEME_WS_ORDER_DEVICE)source;

                newRec.KdsThemeWsOrderDeviceID = new DbKey.KdsThemeWsOrderDeviceID(record.KdsThemeWsOrderDeviceID);
                newRec.HierStrucID = new DbKey.HierStrucID(record.HierStrucID);
                // The workstation is wrapped as a typed WorkstationID key, like the theme
                // reference on the next line.
                newRec.WorkstationID = new DbKey.WorkstationID(record.WorkstationID);
                newRec.KdsThemeID = new DbKey.KdsThemeID(record.KdsThemeID);
                newRec.OrderDeviceMask = record.OrderDeviceMask;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "KDS_THEME_WS_ORDER_DEVICE", RawFileType.KDS_THEME_WS_ORDER_DEVICE);
            }


            return newRec;
        }
    }
}
