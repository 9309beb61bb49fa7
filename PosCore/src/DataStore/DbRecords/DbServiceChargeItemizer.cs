using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Named service charge itemizer slot for a hierarchy structure; it has the same shape as
    /// DbDiscountItemizer.
    /// </summary>
    public class DbServiceChargeItemizer : DbRecordBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DbServiceChargeItemizer"/> class.
        /// </summary>
        public DbServiceChargeItemizer()
        {
        }

        /// <summary>
        /// Fills an existing instance from a raw row. Name must already be set to an instance; a
        /// null rawRecord throws.
        /// </summary>
        internal void Read(DataStoreClient ds, SERVICE_CHARGE_ITEMIZER rawRecord)
        {
            SvcChgItmzrID = new DbKey.SvcChgItmzrID(rawRecord.SvcChgItmzrID);
            HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
            SvcChgItmzrIndex = rawRecord.SvcChgItmzrIndex;
            Name.Initialize(ds, rawRecord.NameID);
        }

        /// <summary>
        /// This method tells whether or not the line passed in
        /// references the declared file.
        /// </summary>
        /// <param name="args">
        /// The arguments.
        /// </param>
        /// <returns>
        /// True if it succeeds, false if it fails.
        /// </returns>
        public static bool ReferencesFile(string args)
        {
            // Case-insensitive table name match; a null argument throws.
            if (args.ToUpper() == "SERVICE_CHARGE_ITEMIZER")
                return true;
            else
                return false;
        }


        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <returns></returns>

        public override DbStringEntry GetName()
        {
            // May return null if Name was never set to an instance.
            return Name;
        }

        /// <summary>
        /// Gets a value indicating whether this instance supports name.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance supports name; otherwise, <c>false</c>.
        /// </value>
        public override bool SupportsName()
        {
            return true;
        }
        /// <summary>
        /// Service Charge Itemizer Identification ID
        /// </summary>
        public DbKey.SvcChgItmzrID SvcChgItmzrID;
        /// <summary>
        /// LocalUnitID - from owning entity
        /// </summary>
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// Service Charge Itemizer Index
        /// </summary>
        public short SvcChgItmzrIndex;
        /// <summary>
        /// Name - set by pointer referencing Unit_ID
        /// </summary>
        public DbStringEntry Name;

        /// <summary>
        /// Built only from the source row, and svcChgItmzrID is ignored. A null or wrong-typed
        /// source throws PartNotFound.
        /// </summary>
        internal static DbServiceChargeItemizer Create(DataStoreClient ds, int svcChgItmzrID, object source)
        {
            DbServiceChargeItemizer record = new DbServiceChargeItemizer();
            if (source is SERVICE_CHARGE_ITEMIZER)
            {
                SERVICE_CHARGE_ITEMIZER raw = (SERVICE_CHARGE_ITEMIZER)source;
                record.SvcChgItmzrID = new DbKey.SvcChgItmzrID(raw.SvcChgItmzrID);
                record.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                record.SvcChgItmzrIndex = raw.SvcChgItmzrIndex;
                // As in DbDiscountItemizer, Name is not created in this class before Initialize is
                // called.
                record.Name.Initialize(ds, raw.NameID);
            }
            else
            {
                throw new DataStoreFailedException(
                    DataStoreStatus.PartNotFound,
                    "SERVICE_CHARGE_ITEMIZER",
                    RawFileType.SERVICE_CHARGE_ITEMIZER);
            }
            return record;
        }
    }
}
