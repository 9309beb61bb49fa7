/*
 * Builds a DbReportGroup from a raw REPORT_GROUP record, either given as source or fetched by
 * rptGrpID. It copies the keys, object number, name, group type, option bits and last posting
 * time.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;


namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbReportGroupFactory
    {
        internal static DbReportGroup Create(DataStoreClient ds, int rptGrpID, object source)
        {
            DbReportGroup result = new DbReportGroup();

            Elmetor.PosCore.Extensibility.DataStore.RawRecords.REPORT_GROUP rawReportGroup = null;
            // A raw REPORT_GROUP source is used as is. Null or any other object causes a lookup by
            // rptGrpID, and a missing row throws PartNotFound with the ID in the message.
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.REPORT_GROUP)
                rawReportGroup = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.REPORT_GROUP) source;
            else if ((rawReportGroup = ds.Find_REPORT_GROUP_By_RptGrpID( rptGrpID )) == null)
            {
                string message = "'Find_REPORT_GROUP_By_RptGrpID( rptGrpID )' called with " + rptGrpID;
                throw new DataStoreFailedException( DataStoreStatus.PartNotFound, message, RawFileType.REPORT_GROUP );
            }

            result.RptGrpID        = new DbKey.RptGrpID( rawReportGroup.RptGrpID );
            result.HierStrucID     = new DbKey.HierStrucID( rawReportGroup.HierStrucID );
            result.ObjectNumber    = rawReportGroup.ObjectNumber;
            result.Name.Initialize( ds, rawReportGroup.NameID );
            result.RptGrpType      = rawReportGroup.RptGrpType;
            // The raw option field is wrapped in Bits, as the other factories do with their option
            // fields.
            result.OptionBits      = new Bits(rawReportGroup.OptionBits);
            result.LastPostingTime = rawReportGroup.LastPostingTime;

            return result;
        }
    }
}
