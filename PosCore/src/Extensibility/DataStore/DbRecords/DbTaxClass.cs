/*
 * Holds one tax class: key, hierarchy key, name, object number and a TaxRates collection in Taxes.
 * The overrides expose the name and object number to DbRecordBase code. ReferencesFile claims both
 * the TAX_CLASS and TAX_CLASS_TAX table names.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using System;
    using Ms.Utilities.Object;
    using Ms.Utilities.Primitives;
    using static DbKey;
    using RawRecords;

    public class DbTaxClass : DbRecordBase
    {
        //SEMANTIC: compliant(2013-11-22)
        public DbKey.TaxClassID TaxClassID = new DbKey.TaxClassID();
        //SEMANTIC: compliant(2013-11-22)
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbStringEntry Name = new DbStringEntry();
        public int ObjectNumber;

        /// <summary>
        /// Created along with the record, so Taxes is not null on a new instance.
        /// </summary>
        public TaxRates Taxes = new TaxRates();

        #region Regenerated: 2013-12-05
        //Due to Elmetor.PosCore.Data.Interfaces.EDb.IDbTypeRecords.ReferencesFile(String args)
        public static bool ReferencesFile(string args)
        {
            switch (args.ToUpper())
            {
                default:
                    return false;
                case "TAX_CLASS":
                // Either table name matches after upper-casing, so "tax_class_tax" returns true.
                case "TAX_CLASS_TAX":
                    return true;
            }
        }
        #endregion


        #region Regenerated: 2014-11-26 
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
        #endregion
    }
}
