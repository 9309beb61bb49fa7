/*
 * Builds a DbCanadianGst from a raw CANADIAN_GST record, copying each field and wrapping IDs and
 * option bits in their typed forms. The record is either the one passed as source or one fetched
 * from the DataStoreClient by GstID.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;


namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbCanadianGstFactory
    {
        internal static DbCanadianGst Create(DataStoreClient ds, int gstID, object source)
        {
            DbCanadianGst result = new DbCanadianGst();

            Elmetor.PosCore.Extensibility.DataStore.RawRecords.CANADIAN_GST CANADIAN_GST = null;
            // A source of the raw type is used as is and skips the store. A null source or one of
            // any other type falls through to the lookup, and a missing record throws
            // DataStoreFailedException with PartNotFound.
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.CANADIAN_GST)
                CANADIAN_GST = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.CANADIAN_GST)source;
            else if ((CANADIAN_GST = ds.Find_CANADIAN_GST_By_GstID(gstID)) == null)
            {
                string message = "'Find_CANADIAN_GST_By_GstID( gstID )' called with " + gstID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.CANADIAN_GST);
            }

            result.GstID = new DbKey.GstID(CANADIAN_GST.GstID);
            result.HierStrucID = new DbKey.HierStrucID(CANADIAN_GST.HierStrucID);
            result.OptionBits = new Bits(CANADIAN_GST.OptionBits);
            result.Threshold1 = CANADIAN_GST.Threshold1;
            result.Threshold2 = CANADIAN_GST.Threshold2;
            // PstName is filled in place through Initialize rather than assigned, so the new
            // DbCanadianGst must already hold that object.
            result.PstName.Initialize(ds, CANADIAN_GST.PstNameID);
            result.TaxIndex = CANADIAN_GST.TaxIndex;

            return result;
        }
    }
}
