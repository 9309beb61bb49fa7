/*
 * Seven identifiers with implicit values, from CurrentCoverCountSortButtonContent = 0 to
 * TotalsLabel = 6, fixed by their order.
 */
namespace Elmetor.Ops.OpsText;

public enum EEmployeeTotalsDialogIds
{
    CurrentCoverCountSortButtonContent,
    EmployeeTotalsTitle,
    NameSortButtonContent,
    TotalCoverCountSortButtonContent,
    TotalNumberChecksSortButtonContent,
    TotalSalesSortButtonContent,
    TotalsLabel,
}
