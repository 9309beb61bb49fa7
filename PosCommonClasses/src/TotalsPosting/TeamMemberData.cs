using System.Collections.Generic;
using Elmetor.PosCore.Common.Classes;

namespace Elmetor.TotalsPosting
{
    public class TeamMemberData
    {
        public int TeamID { get; set; }
        public int ObjectNumber { get; set; }
        public long HierStrucID { get; set; }
        public int TeamNumber { get; set; }
        public string TeamName { get; set; }
        /// <summary>
        /// Neither collection is created by the type, so both are null until a caller assigns them.
        /// </summary>
        public List<long> TeamMemberList { get; set; }
        /// <summary>
        /// Tip percentages are doubles rather than decimals, so their sums may not come out exact.
        /// </summary>
        public SerializableDictionary<long, double> TeamMemberTipPercentage { get; set; }
        public int WorkstationID { get; set; }
        public bool IsAddTeamMember { get; set; }
        public bool IsDeleteTeamMember { get; set; }
        public bool DontNotify { get; set; }
        public int ReturnCode { get; set; }
        // Character that indicates what to do when there is a duplicated
        // team in the database. (d)elete the team, (e)rror, or (f)ix the 
        // team initials of the found team in the database.
        public char duplicatedTeamNameResolveIndicator { get; set; }
        public bool isOffline { get; set; }
        public int MaxCharsTeamName { get; set; }
    }

    public class TeamMemberDataList : List<TeamMemberData>
    {
    }
}
