/*
 * Maps one SERVICE_CHARGE_GROUP_DETAIL raw row into a typed entry that places a service charge, by
 * object number, into a service-charge group. Create copies the row or throws PartNotFound.
 * DbServiceChareGroup builds the same records with its own inline copy when it loads a group.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.DataStore;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Stands alone rather than deriving from DbRecordBase, so it has no object-number or name
    /// overrides.
    /// </summary>
    public class DbServiceChargeGroupDetail
    {
        public ServiceChargeGroupDetailID ServiceChargeGroupDetailID;
        public HierStrucID HierStrucID;
        public ServiceChargeGroupID ServiceChargeGroupID;
        public int ServiceChargeObjNum;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "SERVICE_CHARGE_GROUP_DETAIL") return true;
            return false;
        }

        internal static DbServiceChargeGroupDetail Create(DataStoreClient ds, int serviceChargeGroupDetailID, object source)
        {
            DbServiceChargeGroupDetail result = new DbServiceChargeGroupDetail();
            if (source is SERVICE_CHARGE_GROUP_DETAIL)
            {
                SERVICE_CHARGE_GROUP_DETAIL row = (SERVICE_CHARGE_GROUP_DETAIL)source;
                result.ServiceChargeGroupDetailID = new ServiceChargeGroupDetailID(row.ServiceChargeGroupDetailID);
                result.HierStrucID = new HierStrucID(row.HierStrucID);
                result.ServiceChargeGroupID = new ServiceChargeGroupID(row.ServiceChargeGroupID);
                // The service charge is held by object number, not by a typed key.
                result.ServiceChargeObjNum = row.ServiceChargeObjNum;
            }
            else
            {
                // Reached for null and for any other type, since the is-test fails for both.
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "SERVICE_CHARGE_GROUP_DETAIL", RawFileType.SERVICE_CHARGE_GROUP_DETAIL);
            }

            return result;
        }
    }
}
