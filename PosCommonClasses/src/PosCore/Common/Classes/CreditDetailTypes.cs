/*
 * Kinds of credit detail, numbered 0 to 3 in declared order.
 */
namespace Elmetor.PosCore.Common.Classes
{
    public enum CreditDetailTypes
    {
        CreditAuthorization,
        OPIDriver,
        Authorization,
        Refund
    }
}
