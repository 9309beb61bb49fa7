/*
 * Creates a DbMajorGroup from a raw MAJOR_GROUP record, given as source or looked up by majGrpID,
 * with its keys, object number, name and report group.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;


namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbMajorGroupFactory
    {
        internal static DbMajorGroup Create(DataStoreClient ds, int majGrpID, object source)
        {
            DbMajorGroup result = new DbMajorGroup();

            Elmetor.PosCore.Extensibility.DataStore.RawRecords.MAJOR_GROUP MAJOR_GROUP = null;
            // A raw MAJOR_GROUP source is used directly. Any other input leads to the lookup, and
            // a null result throws PartNotFound.
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.MAJOR_GROUP)
                MAJOR_GROUP = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.MAJOR_GROUP)source;
            else if ((MAJOR_GROUP = ds.Find_MAJOR_GROUP_By_MajGrpID(majGrpID)) == null)
            {
                string message = "'Find_MAJOR_GROUP_By_MajGrpID( majGrpID )' called with " + majGrpID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.MAJOR_GROUP);
            }

            result.MajGrpID = new DbKey.MajGrpID(MAJOR_GROUP.MajGrpID);
            result.HierStrucID = new DbKey.HierStrucID(MAJOR_GROUP.HierStrucID);
            result.ObjectNumber = MAJOR_GROUP.ObjectNumber;
            // Name is filled in place through Initialize, so it must already exist on the new
            // result.
            result.Name.Initialize(ds, MAJOR_GROUP.NameID);
            result.ReportGroup = MAJOR_GROUP.ReportGroup;

            return result;
        }
    }
}
