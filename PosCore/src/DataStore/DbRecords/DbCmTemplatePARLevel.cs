/*
 * Maps a raw CM_TEMPLATE_PAR_LEVEL row into a typed record linking a receptacle template, held as
 * a DbKey, to a par level referenced by object number. Create copies the fields and ReferencesFile
 * matches the file name case-insensitively. Only the object number members of DbRecordBase are
 * overridden, since no name is mapped.
 */
using System;
using Elmetor.PosCore.DataStore;
namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Part of the multivendor - Cash Management Legacy Interop upgrade effort
    /// We need to add the CM_TEMPLATE_PAR_LEVEL RVC DB record.
    /// </summary>
    public class DbCmTemplatePARLevel : DbRecordBase
    {
        public DbKey.CmTemplatePARLevelID CmTemplatePARLevelID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbKey.CmReceptacleTemplateID CmReceptacleTemplateID;
        /// <summary>
        /// Holds a par level object number rather than a DbKey ID, so finding that par level takes
        /// a lookup by object number.
        /// </summary>
        public int CmParLevelObjNum;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_TEMPLATE_PAR_LEVEL") return true;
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
        /// Only a RawRecords.CM_TEMPLATE_PAR_LEVEL source is mapped; a null or other source throws
        /// DataStoreFailedException with PartNotFound.
        /// </summary>
        internal static DbCmTemplatePARLevel Create(DataStoreClient ds, long cmTemplatePARLevelID, object source)
        {
            DbCmTemplatePARLevel result = new DbCmTemplatePARLevel();
            if (source is RawRecords.CM_TEMPLATE_PAR_LEVEL)
            {
                RawRecords.CM_TEMPLATE_PAR_LEVEL rec = (RawRecords.CM_TEMPLATE_PAR_LEVEL)source;
                result.CmTemplatePARLevelID = new DbKey.CmTemplatePARLevelID(rec.CmTemplatePARLevelID);
                result.HierStrucID = new DbKey.HierStrucID(rec.HierStrucID);
                result.ObjectNumber = rec.ObjectNumber;
                result.CmReceptacleTemplateID = new DbKey.CmReceptacleTemplateID(rec.CmReceptacleTemplateID);
                result.CmParLevelObjNum = rec.CmParLevelObjNum;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CM_TEMPLATE_PAR_LEVEL", RawFileType.CM_TEMPLATE_PAR_LEVEL);
            }
            return result;
        }
    }
}
