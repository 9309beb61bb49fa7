using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.Extensibility.Ops
{
    /// <summary>
    ///     Provides detail about a team assigned to this check.
    /// </summary>
    [APIIgnoreClassAttribute]
    abstract public class TeamDetail
    {
        /// <summary>
        ///     Gets the unique identifier for this detail item.
        /// </summary>
        public abstract TeamDtlID TeamDtlID { get; }
        /// <summary>
        ///     Gets the link to the parent team on the check.
        /// </summary>
        public abstract CheckDetailID CheckDetailID { get; }
        /// <summary>
        ///     Gets the index of the employee within its team.
        /// </summary>
        public abstract short TeamEmpIndex { get; }
        /// <summary>
        ///     Gets the employee ID who is a member of the team.
        /// </summary>
        public abstract long EmployeeID { get; }
        /// <summary>
        ///     Gets the role code being performed by the employee.
        /// </summary>
        public abstract int RoleCode { get; }
    }
}
