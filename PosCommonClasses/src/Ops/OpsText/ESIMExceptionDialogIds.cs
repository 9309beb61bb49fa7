/*
 * Two ids with explicit values, Details = 0 and StackTrace = 1, so reordering them keeps their
 * numbers.
 */
namespace Elmetor.Ops.OpsText
{
    public enum ESIMExceptionDialogIds
    {
        Details = 0,
        StackTrace = 1
    }
}
