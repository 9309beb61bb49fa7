/*
 * Turns one raw ORDER_TYPE row into a DbOrderType: its keys, an order type index and a name
 * resolved through the data store client. ReferencesFile claims the ORDER_TYPE file name. The
 * class overrides only the name hooks, so it offers a name but no object number.
 */
#region

using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.DataStore.DbRecords
{
    #region Raw Data Mapping

    public class DbOrderType : DbRecordBase
    {
        #region Enumerated Types

        #endregion

        #region Raw Data Mapping

        /// <summary>
        /// Matches "ORDER_TYPE" in any casing. A null name throws.
        /// </summary>
        public static bool
        ReferencesFile(
            string args
            )
        {
            if(args.ToUpper() == "ORDER_TYPE")
            {
                return true;
            }

            return false;
        }

        #endregion

        #region API Members

#region Order Type Properties

        public DbKey.OrdTypeID      OrdTypeID;
        public DbKey.HierStrucID    HierStrucID;
        public short                OrdTypeIndex;
        /// <summary>
        /// Filled by Initialize in Create, using ds and the raw NameID.
        /// </summary>
        public DbStringEntry        Name        = new DbStringEntry();

        /// <summary>
        /// Only the name hooks are overridden, so object-number support is left as the base class
        /// defines it.
        /// </summary>
        public override DbStringEntry  GetName        () { return this.Name; }
        public override bool SupportsName() { return true; }

#endregion

#endregion

        #region Constructors
#endregion

        #region Object Construction Helpers

        internal static DbOrderType
        Create(
            DataStoreClient ds,
            int ordTypeID,
            object source
            )
        {
            DbOrderType entity = new DbOrderType();

            // A non-ORDER_TYPE or null source goes to the throw below.
            if(source is ORDER_TYPE)
            {
                ORDER_TYPE rawRecord = (ORDER_TYPE)source;
                entity.OrdTypeID   = new DbKey.OrdTypeID(rawRecord.OrdTypeID);
                entity.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                entity.OrdTypeIndex = rawRecord.OrdTypeIndex;
                entity.Name.Initialize(ds, rawRecord.NameID);
            }
            else
            {
                // Reported as PartNotFound on the ORDER_TYPE raw file.
                throw new DataStoreFailedException(
                    DataStoreStatus.PartNotFound,
                    "ORDER_TYPE",
                    RawFileType.ORDER_TYPE
                    );
            }

            return entity;
        }

        #endregion
    }

    #endregion
}
