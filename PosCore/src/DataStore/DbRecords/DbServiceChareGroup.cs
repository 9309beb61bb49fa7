/*
 * Assembles a service-charge group record from its SERVICE_CHARGE_GROUP raw row plus all detail
 * rows that list the service charges in the group. Create copies the parent row and resolves its
 * name through the data store. It then fetches every SERVICE_CHARGE_GROUP_DETAIL row for the
 * passed-in group ID and turns each into a DbServiceChargeGroupDetail. ReferencesFile claims both
 * tables for that reason, and the overrides expose ObjectNumber and Name to DbRecordBase callers.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.DataStore;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbServiceChareGroup : DbRecordBase
    {
        public ServiceChargeGroupID ServiceChargeGroupID;
        public HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbStringEntry Name;
        /// <summary>
        /// Create replaces this list with a fresh one, so a record built there holds only the
        /// details found for the group ID it was given.
        /// </summary>
        public List<DbServiceChargeGroupDetail> Detail = new List<DbServiceChargeGroupDetail>();

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "SERVICE_CHARGE_GROUP") return true;
            // The detail table counts as well, because Create reads it to fill Detail.
            if (args.ToUpper() == "SERVICE_CHARGE_GROUP_DETAIL") return true;
            return false;
        }

        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        public override DbStringEntry GetName()
        {
            return Name;
        }

        public override bool SupportsName()
        {
            return true;
        }

        /// <summary>
        /// serviceChargeGroupID drives the detail lookup, so it must match the ID of the row in
        /// source. Otherwise the record gets another group's details.
        /// </summary>
        internal static DbServiceChareGroup Create(DataStoreClient ds, int serviceChargeGroupID, object source)
        {
            DbServiceChareGroup result = new DbServiceChareGroup();
            if (source is SERVICE_CHARGE_GROUP)
            {
                SERVICE_CHARGE_GROUP row = (SERVICE_CHARGE_GROUP)source;
                result.ServiceChargeGroupID = new ServiceChargeGroupID(row.ServiceChargeGroupID);
                result.HierStrucID = new HierStrucID(row.HierStrucID);
                result.ObjectNumber = row.ObjectNumber;
                // ds resolves the name here and is used again below for the detail lookup.
                result.Name.Initialize(ds, row.NameID);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "SERVICE_CHARGE_GROUP", RawFileType.SERVICE_CHARGE_GROUP);
            }

            {
                // Reached only once the parent row has passed the type check, since the else
                // branch throws first.
                List<SERVICE_CHARGE_GROUP_DETAIL> list = ds.Find_SERVICE_CHARGE_GROUP_DETAIL_List_By_ServiceChargeGroupID(serviceChargeGroupID);
                result.Detail = new List<DbServiceChargeGroupDetail>();
                foreach (SERVICE_CHARGE_GROUP_DETAIL row in list)
                {
                    DbServiceChargeGroupDetail item = new DbServiceChargeGroupDetail();
                    result.Detail.Add(item);
                    // Fields are copied inline rather than through
                    // DbServiceChargeGroupDetail.Create. A new detail column must therefore be
                    // mapped in both places.
                    item.ServiceChargeGroupDetailID = new ServiceChargeGroupDetailID(row.ServiceChargeGroupDetailID);
                    item.HierStrucID = new HierStrucID(row.HierStrucID);
                    item.ServiceChargeGroupID = new ServiceChargeGroupID(row.ServiceChargeGroupID);
                    item.ServiceChargeObjNum = row.ServiceChargeObjNum;
                }
            }

            return result;
        }
    }
}
