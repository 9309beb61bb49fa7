/*
 * Turns a raw TAX row into a DbTax, which carries its keys, index, name, type, percentage, amount,
 * change set number, report group and tax codes. The mapping can run two ways: Create builds a new
 * record from an object source and type-checks it first, while Read fills an existing instance
 * from a typed TAX row. ReferencesFile claims the TAX file name.
 */
#region

using Elmetor.PosCore.DataStore;

#endregion

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbTax : DbRecordBase
    {
        #region Enumerated Types

        #endregion

        #region Raw Data Mapping

        #region Raw Data Mapping

        /// <summary>
        /// Writes the same ten fields as Create, in the same order. When a column is added, both
        /// methods must change together or the two ways of loading a tax will differ.
        /// </summary>
        internal void
        Read(
            DataStoreClient ds,
            RawRecords.TAX  rawRecord
            )
        {
            this.TaxID            = new DbKey.TaxID(rawRecord.TaxID);
            this.HierStrucID      = new DbKey.HierStrucID(rawRecord.HierStrucID);
            this.TaxIndex         = rawRecord.TaxIndex;
            // Name is created by its field initializer, so Initialize can be called on any DbTax
            // built with new.
            this.Name             . Initialize(ds, rawRecord.NameID);
            this.TaxType          = rawRecord.TaxType;
            this.Percentage       = rawRecord.Percentage;
            this.Amount           = rawRecord.Amount;
            this.ChangeSetObjNum  = rawRecord.ChangeSetObjNum;
            this.ReportGroup      = rawRecord.ReportGroup;
            this.TaxCodes         = rawRecord.TaxCodes;
        }

        #endregion

        #endregion

        #region Raw Data Mapping

        public static bool
        ReferencesFile(
            string args
            )
        {
            // Upper-cases args so any casing of "TAX" matches. A null name throws.
            if (args.ToUpper() == "TAX")
            {
                return true;
            }

            return false;
        }

        #endregion

        #region API Members

        #region Tax Properties

        public DbKey.TaxID       TaxID;
        public DbKey.HierStrucID HierStrucID;
        public short             TaxIndex;
        public DbStringEntry     Name             = new DbStringEntry();
        public short             TaxType;
        /// <summary>
        /// Percentage and Amount are both copied from the raw row. Which one applies is not decided
        /// in this class.
        /// </summary>
        public decimal           Percentage;
        public decimal           Amount;
        public int               ChangeSetObjNum;
        public int               ReportGroup;
        public string            TaxCodes;

        /// <summary>
        /// Only the name hooks are overridden here.
        /// </summary>
        public override DbStringEntry  GetName         () { return this.Name; }
        public override bool SupportsName() { return true; }

        #endregion
        #endregion

        #region Constructors

        #endregion

        #region Object Construction Helpers

        internal static DbTax
        Create(
            DataStoreClient ds,
            int taxID,
            object source
            )
        {
            DbTax entity = new DbTax();

            // Fully qualified because the RawRecords namespace is not imported in this file. Null
            // or another type goes to the throw.
            if(source is RawRecords.TAX)
            {
                RawRecords.TAX rawRecord = (RawRecords.TAX)source;
                entity.TaxID = new DbKey.TaxID(rawRecord.TaxID);
                entity.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                entity.TaxIndex = rawRecord.TaxIndex;
                entity.Name.Initialize(ds, rawRecord.NameID); ;
                entity.TaxType = rawRecord.TaxType;
                entity.Percentage = rawRecord.Percentage;
                entity.Amount = rawRecord.Amount;
                entity.ChangeSetObjNum = rawRecord.ChangeSetObjNum;
                entity.ReportGroup = rawRecord.ReportGroup;
                entity.TaxCodes = rawRecord.TaxCodes;
            }
            else
            {
                // Reported as PartNotFound on the TAX raw file.
                throw new DataStoreFailedException(
                    DataStoreStatus.PartNotFound,
                    "TAX",
                    RawFileType.TAX
                    );
            }

            return entity;
        }

        #endregion
    }
}
