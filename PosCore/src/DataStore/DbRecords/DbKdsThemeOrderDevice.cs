/***********************************************************
 *   DbKdsThemeOrderDevice
 * 
 ***********************************************************/
using wsDataStoreTaskLib;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Order device settings within a KDS theme, copied field by field from one
    /// KDS_THEME_ORDER_DEVICE record. They include an index, a redirect device, a parameter set,
    /// routing type values, and primary and backup IDs.
    /// </summary>
    public class DbKdsThemeOrderDevice : DbRecordBase
    {
        public DbKey.KdsThemeOrderDeviceID KdsThemeOrderDeviceID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.KdsThemeID KdsThemeID;
        public short OrdDvcIndex;
        /// <summary>
        /// The redirect target is wrapped as an OrderDeviceID key, so it is typed against order
        /// devices, not against the theme's own order device keys.
        /// </summary>
        public DbKey.OrderDeviceID RedirectOrderDeviceID;
        public DbKey.KdsOrderDeviceParamsID KdsOrderDeviceParamsID;
        public short OrdDvcType;
        public short PrimaryType;
        /// <summary>
        /// PrimaryID, BackupID and SecondaryBackupID are plain long values, unlike the DbKey-typed
        /// references, so no key type ties them to a particular table here.
        /// </summary>
        public long PrimaryID;
        public short BackupType;
        public long BackupID;
        public short DOMType;
        public DbKey.DistributionGroupID DistributionGroupID;
        public long SecondaryBackupID;
        public int CondimentSortType;


        /// <summary>
        /// Case-insensitive match on KDS_THEME_ORDER_DEVICE only; a null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {

            if (args.ToUpper() == "KDS_THEME_ORDER_DEVICE")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The kdsThemeOrderDeviceID argument is not read. A source that is not a
        /// KDS_THEME_ORDER_DEVICE throws PartNotFound, and nothing beyond source is looked up.
        /// </summary>
        internal static DbKdsThemeOrderDevice Create(DataStoreClient ds, long kdsThemeOrderDeviceID, object source)
        {
            var newRec = new DbKdsThemeOrderDevice();

            if (source is KDS_THEME_ORDER_DEVICE)
            {

                var record = (KDS_THEME_ORDER_DEVICE)source;

                newRec.KdsThemeOrderDeviceID = new DbKey.KdsThemeOrderDeviceID(record.KdsThemeOrderDeviceID);
                newRec.HierStrucID = new DbKey.HierStrucID(record.HierStrucID);
                newRec.KdsThemeID = new DbKey.KdsThemeID(record.KdsThemeID);
                newRec.OrdDvcIndex = record.OrdDvcIndex;
                newRec.RedirectOrderDeviceID = new DbKey.OrderDeviceID(record.RedirectOrderDeviceID);
                newRec.KdsOrderDeviceParamsID = new DbKey.KdsOrderDeviceParamsID(record.KdsOrderDeviceParamsID);
                newRec.OrdDvcType = record.OrdDvcType;
                newRec.PrimaryType = record.PrimaryType;
                newRec.PrimaryID = record.PrimaryID;
                newRec.BackupType = record.BackupType;
                newRec.BackupID = record.BackupID;
                newRec.DOMType = record.DOMType;
                // The distribution group is wrapped as a typed key, like the other references.
                newRec.DistributionGroupID = new DbKey.DistributionGroupID(record.DistributionGroupID);
                newRec.SecondaryBackupID = record.SecondaryBackupID;
                newRec.CondimentSortType = record.CondimentSortType;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "KDS_THEME_ORDER_DEVICE", RawFileType.KDS_THEME_ORDER_DEVICE);
            }


            return newRec;
        }
    }
}
