/*
 * Fourteen ids numbered by position, from Title = 0 to SeatText = 13; ToggleAutoDiscountOn and
 * ToggleAutoDiscountOff are the separate values 9 and 10.
 */
namespace Elmetor.Ops.OpsText
{    
    public enum ESplitCheckIds
    {
        Title,
        SeatTitle,
        SelectChecksToShare,
        SelectSeatsToShare,
        AddCheck,
        AddSeat,
        ShareItem,
        ClearSelection,
        RemoveLastSplit,
        ToggleAutoDiscountOn,
        ToggleAutoDiscountOff,
        Cancel,
        Save,
        SeatText
    }
}
