/*
 * Holds one tax definition: key, hierarchy key, name, index, type, percentage, amount, change set
 * object number, report group and tax codes. Read fills every field from a raw TAX record, and the
 * name overrides let DbRecordBase code reach Name. ReferencesFile recognises the TAX table name.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using System;
    using Ms.Utilities.Object;
    using Ms.Utilities.Primitives;
    using static DbKey;
    using RawRecords;

    public class DbTax : DbRecordBase
    {
        //SEMANTIC: compliant(2013-12-04)
        public DbKey.TaxID TaxID = new DbKey.TaxID();
        //SEMANTIC: compliant(2013-12-04)
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        //SEMANTIC: compliant(2013-12-04)
        public DbStringEntry Name = new DbStringEntry();
        //TaxIndex TaxIndex,
        public short TaxIndex;
        //TaxType smallint,
        public short TaxType;
        //Percentage        decimal(7,4) default 0 not null,
        public decimal Percentage;
        //Amount            money        default 0 not null,
        public decimal Amount;
        //ChangeSetObjNum   int,
        public int ChangeSetObjNum;
        //ReportGroup       int,
        public int ReportGroup;
        //TaxCodes          char(20),
        public string TaxCodes;


        //Generated: 2013-12-04
        internal void Read(DataStoreClient ds, TAX rawRecord)
        {
            // Keys are rebuilt as new objects from the raw IDs, and scalar values are copied
            // across. Name is handled differently: it keeps its existing DbStringEntry and
            // initialises it from rawRecord.NameID through ds, which is the only use of ds here.
            TaxID = new DbKey.TaxID(rawRecord.TaxID);
            HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
            TaxIndex = rawRecord.TaxIndex;
            Name.Initialize(ds, rawRecord.NameID);
            TaxType = rawRecord.TaxType;
            Percentage = rawRecord.Percentage;
            Amount = rawRecord.Amount;
            ChangeSetObjNum = rawRecord.ChangeSetObjNum;
            ReportGroup = rawRecord.ReportGroup;
            TaxCodes = rawRecord.TaxCodes;
        }

        //Regenerated: 2013-12-04
        //Due to Elmetor.PosCore.Data.Interfaces.EDb.IDbTypeRecords.ReferencesFile(String args)
        public static bool ReferencesFile(string args)
        {
            // Only the exact text TAX matches after upper-casing, so "tax" returns true but
            // "TAX_CLASS" returns false; that name is matched by DbTaxClass.
            switch (args.ToUpper())
            {
                default:
                    return false;
                case "TAX":
                    return true;
            }
        }

        public override DbStringEntry GetName()
        {
            return Name;
        }

        //Regenerated: 2014-11-26 
        public override bool SupportsName()
        {
            return true;
        }
    }
}
