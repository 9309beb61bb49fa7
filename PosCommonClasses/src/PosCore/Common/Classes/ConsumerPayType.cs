/*
 * Consumer payment choices, each carrying Description text for display; None is -1, so an unset
 * value reads as CreditCard (0).
 */
namespace Elmetor.PosCore.Common.Classes
{
    public enum ConsumerPayType
    {
        [global::System.ComponentModel.Description("Choose...")]
        None = -1,

        [global::System.ComponentModel.Description("Credit Card")]
        CreditCard = 0,

        [global::System.ComponentModel.Description("Room Charge")]
        RoomCharge = 1
    }
}
