/*
 * Holds one team detail row: an employee index and a role code under a TeamDtlID key. It is a
 * plain class, not a DbRecordBase, and ReferencesFile matches TEAM_DETAIL in any letter case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbTeamDetail
    {
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "TEAM_DETAIL")
            {
                return true;
            }
            return false;
        }

        public DbKey.TeamDtlID TeamDtlID = new DbKey.TeamDtlID(); //formerly team_dtl_id        
        public short TeamEmpIndex; //formerly team_emp_indx
        public int RoleCode; //formerly rle_cde
    }

}
