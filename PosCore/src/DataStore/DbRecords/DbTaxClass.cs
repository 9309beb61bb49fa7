/*
 * Builds a DbTaxClass from a raw TAX_CLASS row and fills its Taxes collection with the linked
 * TAX_CLASS_TAX rows. Create first checks and copies the class row, then looks up the linked rows
 * by tax class id and passes them, with the client and the new entity, to Taxes.Initialize.
 * ReferencesFile claims both raw files, since rows from each feed the result.
 */
#region

using System.Collections.Generic;
using Elmetor.PosCore.DataStore;

#endregion

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbTaxClass : DbRecordBase
    {
        #region Enumerated Types

        #endregion

        #region Raw Data Mapping

        /// <summary>
        /// Returns true for "TAX_CLASS" or "TAX_CLASS_TAX" in any casing. A null name throws.
        /// </summary>
        public static bool
        ReferencesFile(
            string args
            )
        {
            if(args.ToUpper() == "TAX_CLASS")
            {
                return true;
            }
            else
            if (args.ToUpper() == "TAX_CLASS_TAX")
            {
                return true;
            }

            return false;
        }

        #endregion

        #region API Members

        #region Tax Class Properties

        public DbKey.TaxClassID  TaxClassID;
        public DbKey.HierStrucID HierStrucID;
        public int               ObjectNumber;
        public DbStringEntry     Name = new DbStringEntry();

        public override int GetObjectNumber() { return this.ObjectNumber; }
        public override bool SupportsObjectNumber() { return true; }

        public override DbStringEntry GetName() { return this.Name; }
        public override bool SupportsName() { return true; }

        /// <summary>
        /// Filled only at the end of Create, after the class fields are set.
        /// </summary>
        public TaxRates Taxes = new TaxRates();

        #endregion

        #endregion

        #region Constructors

        #endregion

        #region Object Construction Helpers

        internal static DbTaxClass
        Create(
            DataStoreClient ds,
            int taxClassID,
            object source
            )
        {
            DbTaxClass entity = new DbTaxClass();
            
            RawRecords.TAX_CLASS rawRecord;
            // A null or non-TAX_CLASS source throws before any tax rows are looked up.
            if(source is RawRecords.TAX_CLASS)
            {
                rawRecord = (RawRecords.TAX_CLASS)source;
                entity.TaxClassID       = new DbKey.TaxClassID(rawRecord.TaxClassID);
                entity.HierStrucID      = new DbKey.HierStrucID(rawRecord.HierStrucID);
                entity.ObjectNumber     = rawRecord.ObjectNumber   ;
                entity.Name.Initialize(ds, rawRecord.NameID);
          }
            else
            {
                throw new DataStoreFailedException(
                    DataStoreStatus.PartNotFound,
                    "TAX_CLASS",
                    RawFileType.TAX_CLASS
                    );
            }

            // Looks up rows by the taxClassID argument, not by rawRecord.TaxClassID, so callers
            // must pass the id that matches source.
            List<RawRecords.TAX_CLASS_TAX> rawTaxes = ds.Find_TAX_CLASS_TAX_List_By_TaxClassID(taxClassID);
            // Receives the entity itself, which already holds its keys, object number and name at
            // this point.
            entity.Taxes.Initialize(ds, entity, rawTaxes);

            return entity;
        }

        #endregion
    }
}
