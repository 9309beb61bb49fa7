/*
 * Builds a DbRvcFormatParameter from the FORMAT_PARAMETER record that belongs to the HierStrucID
 * passed as id. The source argument is not used, and a missing record is not an error.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbRvcFormatParameterFactory
    {
        internal static DbRvcFormatParameter Create(DataStoreClient ds, long id, object source)
        {
            // This object is returned unpopulated when no record is found.
            DbRvcFormatParameter dbParam = new DbRvcFormatParameter();

            // don't throw an exception because we allow multiple params for different databases
            FORMAT_PARAMETER param = ds.Find_FORMAT_PARAMETER_By_HierStrucID(id);   // id is HierStrucID

            // All line counts, line-feed counts, sort settings and thresholds are copied
            // unchanged. Only the two IDs and the option bits are wrapped.
            if (param != null)
            {
                dbParam.FmtParamID = new DbKey.FmtParamID(param.FmtParamID);
                dbParam.HierStrucID = new DbKey.HierStrucID(param.HierStrucID);
                dbParam.LineFeedsBeforeOrder = param.LineFeedsBeforeOrder;
                dbParam.LinesFirst = param.LinesFirst;
                dbParam.LineFeedsBeforeFirst = param.LineFeedsBeforeFirst;
                dbParam.LinesOther = param.LinesOther;
                dbParam.LineFeedsBeforeOther = param.LineFeedsBeforeOther;
                dbParam.MinimumLines = param.MinimumLines;
                dbParam.InformationLines = param.InformationLines;
                // The option bits are wrapped in Bits, so the individual flags are read from that
                // object and not from separate fields.
                dbParam.OptionBits = new Bits(param.OptionBits);
                dbParam.ScreenSort = param.ScreenSort;
                dbParam.ReceiptSort = param.ReceiptSort;
                dbParam.CheckSort = param.CheckSort;
                dbParam.HelpSort = param.HelpSort;
                dbParam.InvoiceThreshold = param.InvoiceThreshold;
                dbParam.CustInfoThreshold = param.CustInfoThreshold;
            }

            return dbParam;
        }
    }
}
