/*
 * Collects the discount and service charge itemizers for one hierarchy level into a single record.
 * Create does not read source. It fetches both itemizer lists from the data store by hierarchy id
 * and hands each list, together with the client, to its collection's Initialize. ReferencesFile
 * claims both raw files that feed the record.
 */
#region

using System;
using System.Collections.Generic;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbPropertyDescriptor : DbRecordBase
    {
        #region Raw Data Mapping

        /// <summary>
        /// Returns true for "DISCOUNT_ITEMIZER" or "SERVICE_CHARGE_ITEMIZER" in any casing. args
        /// must not be null.
        /// </summary>
        public static bool
        ReferencesFile(
            string args
            )
        {
            if (args.ToUpper() == "DISCOUNT_ITEMIZER")
            {
                return true;
            }
            else if (args.ToUpper() == "SERVICE_CHARGE_ITEMIZER")
            {
                return true;
            }

            return false;
        }

        #endregion

        #region API Members

        #region Itemizer Properties

        /// <summary>
        /// Both collections are created here so Create can call Initialize on them directly.
        /// </summary>
        public DiscountItemizerList DiscountItemizers = new DiscountItemizerList();
        public ServiceChargeItemizerList ServiceChargeItemizers = new ServiceChargeItemizerList();

        #endregion

        #endregion

        #region Constructors

        public DbPropertyDescriptor()
        {
        }

        #endregion

        #region Object Construction Helpers

        internal static DbPropertyDescriptor
        Create(
            DataStoreClient ds,
            long id,
            object source
            )
        {
            DbPropertyDescriptor entity = new DbPropertyDescriptor();

            // id is used as the hierarchy id for both lookups. Each raw list is passed to
            // Initialize as returned, and no PartNotFound is raised.
            List<DISCOUNT_ITEMIZER> discount_itemizers = ds.Find_DISCOUNT_ITEMIZER_List_By_HierStrucID(id);
            entity.DiscountItemizers.Initialize(ds, discount_itemizers);
            List<SERVICE_CHARGE_ITEMIZER> service_charge_itemizers = ds.Find_SERVICE_CHARGE_ITEMIZER_List_By_HierStrucID(id);
            entity.ServiceChargeItemizers.Initialize(ds, service_charge_itemizers);
            return entity;
        }

        #endregion
    }
}
