using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Named discount itemizer slot for a hierarchy structure.
    /// </summary>
    public class DbDiscountItemizer : DbRecordBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DbDiscountItemizer"/> class.
        /// </summary>
        public DbDiscountItemizer()
        {
        }

        /// <summary>
        /// Fills an existing instance from a raw row. Name must already be set to an instance,
        /// since it has no initializer here; a null rawRecord throws.
        /// </summary>
        internal void Read(DataStoreClient ds, DISCOUNT_ITEMIZER rawRecord)
        {
            DscntItmzrID = new DbKey.DscntItmzrID(rawRecord.DscntItmzrID);
            HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
            DscntItmzrIndex = rawRecord.DscntItmzrIndex;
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
            if (args.ToUpper() == "DISCOUNT_ITEMIZER")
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
        /// Discount Itemizer Identification ID
        /// </summary>
        public DbKey.DscntItmzrID DscntItmzrID;
        /// <summary>
        /// LocalUnitID - from owning entity
        /// </summary>
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// Discount Itemizer Index
        /// </summary>
        public short DscntItmzrIndex;
        /// <summary>
        /// Name - set by pointer referencing Unit_ID
        /// </summary>
        public DbStringEntry Name;

        /// <summary>
        /// Builds only from the source row; ds is used only to resolve the name, and dscntItmzrID
        /// is ignored. A null or wrong-typed source throws PartNotFound.
        /// </summary>
        internal static DbDiscountItemizer Create(DataStoreClient ds, int dscntItmzrID, object source)
        {
            DbDiscountItemizer record = new DbDiscountItemizer();
            if (source is DISCOUNT_ITEMIZER)
            {
                DISCOUNT_ITEMIZER raw = (DISCOUNT_ITEMIZER)source;
                record.DscntItmzrID = new DbKey.DscntItmzrID(raw.DscntItmzrID);
                record.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                record.DscntItmzrIndex = raw.DscntItmzrIndex;
                // The new record's Name is never set to an instance, so this call depends on Name
                // being set elsewhere.
                record.Name.Initialize(ds, raw.NameID);
            }
            else
            {
                throw new DataStoreFailedException(
                    DataStoreStatus.PartNotFound,
                    "DISCOUNT_ITEMIZER",
                    RawFileType.DISCOUNT_ITEMIZER);
            }
            return record;
        }
    }
}
