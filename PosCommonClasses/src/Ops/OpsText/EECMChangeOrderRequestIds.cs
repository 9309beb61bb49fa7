/*
 * Fourteen identifiers with implicit values, from Title = 0 to NewAmountText = 13, where the order
 * alone sets each number.
 */
namespace Elmetor.Ops.OpsText;

public enum EECMChangeOrderRequestIds
{
    Title,
    NameHeader,
    CountHeader,
    MultiplierHeader,
    TotalHeader,
    TotalLabel,
    EntryAreaCountLabel,
    EntryAreaTotalLabel,
    NameHHTHeader,
    CountHHTHeader,
    TotalHHTHeader,
    CurrentQuantityText,
    CurrentAmountText,
    NewAmountText,
}
