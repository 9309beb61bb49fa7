/*
 * Seven identifiers numbered by order, from DialogHeader = 0 through ACTION = 6.
 */
namespace Elmetor.Ops.OpsText;

public enum EEditTrayDialogIds
{
    DialogHeader,
    DialogDescription,
    MoveItem,
    CopyItem,
    SplitOutIntoOne,
    SaveChanges,
    ACTION,
}
