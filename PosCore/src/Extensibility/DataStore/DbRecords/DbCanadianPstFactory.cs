/*
 * Builds a DbCanadianPst from a raw CANADIAN_PST record, either the one given as source or one
 * looked up by PstID, and copies its rate index, both option-bit and threshold pairs and its tax
 * index.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;


namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbCanadianPstFactory
    {
        internal static DbCanadianPst Create(DataStoreClient ds, int pstID, object source)
        {
            DbCanadianPst result = new DbCanadianPst();

            Elmetor.PosCore.Extensibility.DataStore.RawRecords.CANADIAN_PST CANADIAN_PST = null;
            // Only a source of the exact raw type bypasses the store. Null or any other object
            // triggers the lookup by pstID, and when that finds nothing a PartNotFound
            // DataStoreFailedException names the lookup, the ID and the CANADIAN_PST file type.
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.CANADIAN_PST)
                CANADIAN_PST = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.CANADIAN_PST)source;
            else if ((CANADIAN_PST = ds.Find_CANADIAN_PST_By_PstID(pstID)) == null)
            {
                string message = "'Find_CANADIAN_PST_By_PstID( pstID )' called with " + pstID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.CANADIAN_PST);
            }

            result.PstID = new DbKey.PstID(CANADIAN_PST.PstID);
            result.HierStrucID = new DbKey.HierStrucID(CANADIAN_PST.HierStrucID);
            result.RateIndex = CANADIAN_PST.RateIndex;
            result.OptionBits1 = new Bits(CANADIAN_PST.OptionBits1);
            result.Threshold1 = CANADIAN_PST.Threshold1;
            result.OptionBits2 = new Bits(CANADIAN_PST.OptionBits2);
            result.Threshold2 = CANADIAN_PST.Threshold2;
            result.TaxIndex = CANADIAN_PST.TaxIndex;

            return result;
        }
    }
}
