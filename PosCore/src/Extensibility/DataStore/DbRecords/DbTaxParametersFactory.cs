/*
 * Gathers the tax setup for one hierarchy ID into a DbTaxParameters. It reads the optional
 * parameter row, every TAX row, and the Canadian GST and PST rows for that ID. Only the parameter
 * row is conditional, and the source argument is not consulted. The GST and PST entries are built
 * inline with the same field mappings as DbCanadianGstFactory and DbCanadianPstFactory.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
using System.Collections.Generic;


namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbTaxParametersFactory
    {
        internal static DbTaxParameters Create(DataStoreClient ds, long id, object source)
        {
            DbTaxParameters result = new DbTaxParameters();

            Elmetor.PosCore.Extensibility.DataStore.RawRecords.TAX_PARAMETER TAX_PARAMETER;
            // The id is matched as a hierarchy key. When no parameter row exists, the option bits
            // stay unset and SetTaxParm is skipped, but the method carries on without throwing.
            if ((TAX_PARAMETER = ds.Find_TAX_PARAMETER_By_HierStrucID(id)) != null)
            {
                result.TaxParamID = new DbKey.TaxParamID(TAX_PARAMETER.TaxParamID);
                result.HierStrucID = new DbKey.HierStrucID(TAX_PARAMETER.HierStrucID);
                result.OptionBits = new Bits(TAX_PARAMETER.OptionBits);
                result.ForeignOptionBits = new Bits(TAX_PARAMETER.ForeignOptionBits);
                result.VatPrintOptionBits = new Bits(TAX_PARAMETER.VatPrintOptionBits);
                result.Taxes.SetTaxParm(ds, result, TAX_PARAMETER);
            }

            // SetTaxes runs in every case and after SetTaxParm, so when a parameter row exists the
            // Taxes collection has already received it by this point.
            result.Taxes.SetTaxes(ds, result, ds.Find_TAX_List_By_HierStrucID(id));

            List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.CANADIAN_GST> rawGsts = ds.Find_CANADIAN_GST_List_By_HierStrucID(id);

            // This list is set through the m_CanadianGst field, while the PST list below goes
            // through CanadianPst. Both lists are always new and stay empty when the store has no
            // rows.
            result.m_CanadianGst = new List<DbCanadianGst>();
            foreach (Elmetor.PosCore.Extensibility.DataStore.RawRecords.CANADIAN_GST rawGst in rawGsts)
            {
                DbCanadianGst Gst = new DbCanadianGst();
                result.m_CanadianGst.Add(Gst);

                Gst.GstID = new DbKey.GstID(rawGst.GstID);
                Gst.HierStrucID = new DbKey.HierStrucID(rawGst.HierStrucID);
                Gst.OptionBits = new Bits(rawGst.OptionBits);
                Gst.Threshold1 = rawGst.Threshold1;
                Gst.Threshold2 = rawGst.Threshold2;
                Gst.PstName.Initialize(ds, rawGst.PstNameID);
                Gst.TaxIndex = rawGst.TaxIndex;
            }

            // PST rows are gathered the same way as the GST rows, by hierarchy ID and in the order
            // the store returns them.
            List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.CANADIAN_PST> rawPsts = ds.Find_CANADIAN_PST_List_By_HierStrucID(id);
            
            result.CanadianPst = new List<DbCanadianPst>();
            foreach (Elmetor.PosCore.Extensibility.DataStore.RawRecords.CANADIAN_PST rawPst in rawPsts)
            {
                DbCanadianPst Pst = new DbCanadianPst();
                result.CanadianPst.Add(Pst);

                Pst.PstID = new DbKey.PstID(rawPst.PstID);
                Pst.HierStrucID = new DbKey.HierStrucID(rawPst.HierStrucID);
                Pst.RateIndex = rawPst.RateIndex;
                Pst.OptionBits1 = new Bits(rawPst.OptionBits1);
                Pst.Threshold1 = rawPst.Threshold1;
                Pst.OptionBits2 = new Bits(rawPst.OptionBits2);
                Pst.Threshold2 = rawPst.Threshold2;
                Pst.TaxIndex = rawPst.TaxIndex;
            }

            return result;
        }
    }
}
