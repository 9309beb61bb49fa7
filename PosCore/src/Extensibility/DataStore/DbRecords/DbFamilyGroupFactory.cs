/*
 * Creates a DbFamilyGroup from a raw FAMILY_GROUP record taken from source or fetched by famGrpID,
 * keeping its object number, name, report group and the key of its major group.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;


namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbFamilyGroupFactory
    {
        internal static DbFamilyGroup Create(DataStoreClient ds, int famGrpID, object source)
        {
            DbFamilyGroup result = new DbFamilyGroup();

            Elmetor.PosCore.Extensibility.DataStore.RawRecords.FAMILY_GROUP FAMILY_GROUP = null;
            // A raw FAMILY_GROUP source skips the store. Otherwise a null from the lookup throws
            // PartNotFound with the requested ID in the message.
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.FAMILY_GROUP)
                FAMILY_GROUP = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.FAMILY_GROUP)source;
            else if ((FAMILY_GROUP = ds.Find_FAMILY_GROUP_By_FamGrpID(famGrpID)) == null)
            {
                string message = "'Find_FAMILY_GROUP_By_FamGrpID( famGrpID )' called with " + famGrpID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.FAMILY_GROUP);
            }

            result.FamGrpID = new DbKey.FamGrpID(FAMILY_GROUP.FamGrpID);
            result.HierStrucID = new DbKey.HierStrucID(FAMILY_GROUP.HierStrucID);
            result.ObjectNumber = FAMILY_GROUP.ObjectNumber;
            result.Name.Initialize(ds, FAMILY_GROUP.NameID);
            // The parent link becomes a MajGrpID key, the same type DbMajorGroupFactory builds.
            result.MajGrpID = new DbKey.MajGrpID(FAMILY_GROUP.MajGrpID);
            result.ReportGroup = FAMILY_GROUP.ReportGroup;

            return result;
        }
    }
}
