/*
 * Seven ids numbered 0 to 6; WantToDeleteTeams (3) and WantToDeleteTeam (4) are distinct values.
 */
namespace Elmetor.Ops.OpsText
{    
     public enum ETeamServiceIds
     {        
        SaveTeamWithNoMember,
        WantToCreateTeamCheck,
        WantToCreateRegularCheck,
        WantToDeleteTeams,
        WantToDeleteTeam,
        TeamAddedToOpenCheck,
        TeamRemovedFromOpenCheck
     }
}
