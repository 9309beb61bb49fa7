/*
 * Card brand codes with explicit values 0 to 9; UNKNOWN (0) is the value of an unset field.
 */
namespace Elmetor.PosCore.Common.Classes
{
    public enum ECardType
    {
        UNKNOWN = 0,
        VISA = 1,
        MASTERCARD = 2,
        AMEX = 3,
        DINERS = 4,
        DISCOVER = 5,
        CARTEBLANCHE = 6,
        JAL = 7,
        JCB = 8,
        ENROUTE = 9
    };
}
