/*
 * Builds a team detail from a raw TEAM_DETAIL record, copying its detail id, team employee index
 * and role code.
 */
using System;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.Common.Primitives;
using Elmetor.PosCore.DataStore.RawRecords;


namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbTeamDetail : CheckDetailItem
    {
        public DbKey.TeamDtlID TeamDtlID;
        public short TeamEmpIndex;
        public Int32 RoleCode;

        /// <summary>
        /// Matches the file name regardless of case and hides the base class's static method of the
        /// same name.
        /// </summary>
        public static new bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "TEAM_DETAIL")
            {
                return true;
            }
            return false;
        }

        internal static DbTeamDetail Create(DataStoreClient ds, long teamDtlID, object source)
        {
            var p = new DbTeamDetail();

            // Any other source type, including null, throws DataStoreFailedException with
            // PartNotFound.
            if (source is TEAM_DETAIL)
            {
                TEAM_DETAIL trec = (TEAM_DETAIL)source;

                p.TeamDtlID = new DbKey.TeamDtlID(trec.TeamDtlID); //assume same object number TeamDtlID
                p.TeamEmpIndex = trec.TeamEmpIndex;
                p.RoleCode = trec.RoleCode;
            }
            else
            {
                throw (new DataStore.DataStoreFailedException(DataStore.DataStoreStatus.PartNotFound, "TEAM_DETAIL", DataStore.RawFileType.TEAM_DETAIL));
            }
            return p;
        }
    }
}
