/*
 * Five ids numbered 0 to 4 in order; the trailing comma adds no member.
 */
namespace Elmetor.Ops.OpsText
{
    public enum ETableEstWaitTimeDialogIds
    {
        TableEstWaitTimeTitle,
        CoverCountHeader,
        EstimatedWaitTimeHeader,
        ProjectedTableHeader,
        ProjectedServerHeader,
    }
}
