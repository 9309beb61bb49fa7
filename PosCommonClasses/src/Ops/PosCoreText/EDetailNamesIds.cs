/*
 * Names five detail kinds, numbered implicitly from MenuItem at 0 to TenderMedia at 4.
 */
namespace Elmetor.Ops.PosCoreText
{
    public enum EDetailNamesIds
    {
        MenuItem,
        Discount,
        ServiceCharge,
        Tender,
        TenderMedia,
    }
}
