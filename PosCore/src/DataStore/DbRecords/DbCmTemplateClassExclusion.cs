/*
 * Maps a raw CM_TEMPLATE_CLASS_EXCLUDE row into a small typed record that pairs a receptacle
 * template key with a cash management item object number, keyed by its own exclusion ID and a
 * hierarchy ID. ReferencesFile recognizes the file name case-insensitively. Only the object number
 * overrides are provided, since no name is mapped.
 */
using System;
using Elmetor.PosCore.DataStore;
namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Part of the multivendor - Cash Management Legacy Interop upgrade effort
    /// We need to add the CM_TEMPLATE_CLASS_EXCLUDE RVC DB record.
    /// </summary>
    public class DbCmTemplateClassExclusion : DbRecordBase
    {
        public DbKey.CmTemplateClassExclusionID CmTemplateClassExclusionID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        /// <summary>
        /// Together with CmItemObjNum this forms the pairing the row records; the template is a
        /// DbKey while the item is an object number.
        /// </summary>
        public DbKey.CmReceptacleTemplateID CmReceptacleTemplateID;
        public int CmItemObjNum;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_TEMPLATE_CLASS_EXCLUDE") return true;
            return false;
        }
        #region DbRecordBase Overrides
        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }
        public override bool SupportsObjectNumber()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Only a RawRecords.CM_TEMPLATE_CLASS_EXCLUDE source is mapped; a null or other source
        /// throws DataStoreFailedException with PartNotFound.
        /// </summary>
        internal static DbCmTemplateClassExclusion Create(DataStoreClient ds, long cmTemplateClassExclusionID, object source)
        {
            DbCmTemplateClassExclusion result = new DbCmTemplateClassExclusion();
            if (source is RawRecords.CM_TEMPLATE_CLASS_EXCLUDE)
            {
                RawRecords.CM_TEMPLATE_CLASS_EXCLUDE rec = (RawRecords.CM_TEMPLATE_CLASS_EXCLUDE)source;
                result.CmTemplateClassExclusionID = new DbKey.CmTemplateClassExclusionID(rec.CmTemplateClassExclusionID);
                result.HierStrucID = new DbKey.HierStrucID(rec.HierStrucID);
                result.ObjectNumber = rec.ObjectNumber;
                result.CmReceptacleTemplateID = new DbKey.CmReceptacleTemplateID(rec.CmReceptacleTemplateID);
                result.CmItemObjNum = rec.CmItemObjNum;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CM_TEMPLATE_CLASS_EXCLUDE", RawFileType.CM_TEMPLATE_CLASS_EXCLUDE);
            }
            return result;
        }
    }
}
