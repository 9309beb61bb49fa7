/*
 * Names six receptacle-status printing entries, valued implicitly from Printed at 0 to
 * RECEPTACLE_STATUS_SESSIONS at 5.
 */
namespace Elmetor.Ops.PosCoreText
{
    public enum EECMReceptacleStatusPrintingIds
    {
        Printed,
        ReceptacleTypeHeader,
        OpenSessionsHeader,
        BalanceHeader,
        CashOnHandLabel,
        RECEPTACLE_STATUS_SESSIONS,
    }
}
