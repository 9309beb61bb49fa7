using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.Extensibility.Ops
{
    /// <summary>
    ///     Provides detail about a team member on this check.
    /// </summary>
    [APIIgnoreClassAttribute]
    abstract public class TeamMember
    {
        /// <summary>
        ///     Get the Employee Id associated with the team member.
        /// </summary>
        public abstract long EmployeeID { get; internal set; }

        /// <summary>
        ///     Initializes a new team member.
        /// </summary>
        public TeamMember()
        {
            // A new team member starts with EmployeeID zero, which means no employee is assigned.
            // The setter is internal, so code outside this assembly cannot change the value after
            // construction.
            EmployeeID = 0;
        }
    }
}
