/*
 * Fifteen ids numbered 0 to 14 in order, with StandSheet first and ValidationError last, so
 * reordering them changes their numbers.
 */
namespace Elmetor.Ops.OpsText
{
    public enum EStandSheetIds
    {
        StandSheet,
        EventID,
        ID,
        ItemName,
        IssuedQty,
        StartCount,
        Returns,
        Spoil,
        Gratis,
        EndCount,
        FirstPage,
        LastPage,
        PreviousPage,
        NextPage,
        ValidationError
    }
}
