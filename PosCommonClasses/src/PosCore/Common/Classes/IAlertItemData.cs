using System;

namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// This is the interface that serializers need to maintain the state between
    /// runs and re-assembly.
    /// </summary>
    public interface IAlertItemData
    {
        /// <summary>
        /// This state is kept between runs along with the identifiers below.
        /// </summary>
        AlertState AlertState { get; set; }
        /// <summary>
        /// The identifiers are nullable, so null means no identifier has been assigned.
        /// </summary>
        Guid? Ident { get; set; }
        Guid? ParentIdent { get; set; }
        /// <summary>
        /// The data comes in as object. The bool reports the result of the merge.
        /// </summary>
        bool Merge(Object data);
    }
}
