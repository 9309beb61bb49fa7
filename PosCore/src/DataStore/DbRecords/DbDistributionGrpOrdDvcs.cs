/*
 * Copies one raw DISTRIBUTION_GRP_ORDER_DEVICES row into a DbDistributionGrpOrdDvcs record, and
 * throws DataStoreFailedException for any other source type. Each row ties a device index to a
 * distribution group, with two primary flags and a load-balance percentage.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbDistributionGrpOrdDvcs : DbRecordBase
    {
        /// <summary>
        /// Held as a plain int, not a DbKey like the IDs of the other records; the record has no
        /// key or object number of its own.
        /// </summary>
        public int DistributionGroupID;
        public short DeviceIndex;
        public bool IsGroupPrimaryOfDevice;
        public bool IsGroupPrimaryOfKitchenTheme;
        public int LoadBalancePercentage;

        public static bool ReferencesFile(String args)
        {
            if (args.ToUpper() == "DISTRIBUTION_GRP_ORDER_DEVICES") return true;
            return false;
        }

        internal static DbDistributionGrpOrdDvcs Create(DataStoreClient ds, int distributionGroupID, object source)
        {
            DbDistributionGrpOrdDvcs record = new DbDistributionGrpOrdDvcs();

            if (source is DISTRIBUTION_GRP_ORDER_DEVICES)
            {
                DISTRIBUTION_GRP_ORDER_DEVICES _tempSource = (DISTRIBUTION_GRP_ORDER_DEVICES)source;

                record.DistributionGroupID = _tempSource.DistributionGroupID;
                record.DeviceIndex = _tempSource.DeviceIndex;
                record.IsGroupPrimaryOfDevice = _tempSource.IsGroupPrimaryOfDevice;
                record.IsGroupPrimaryOfKitchenTheme = _tempSource.IsGroupPrimaryOfKitchenTheme;
                record.LoadBalancePercentage = _tempSource.LoadBalancePercentage;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "DISTRIBUTION_GRP_ORDER_DEVICES", RawFileType.DISTRIBUTION_GRP_ORDER_DEVICES);
            }

            return record;
        }
    }
}
