/*
 * Seventeen identifiers numbered in declaration order, from CheckCount = 0 to NumberOfSeats = 16.
 */
namespace Elmetor.Ops.OpsText;

public enum EDiningTableStatusIds
{
    CheckCount,
    TotalCovers,
    CheckId,
    GuestCount,
    CheckBegun,
    OpenTime,
    Sales,
    Discounts,
    Others,
    AutoSVC,
    Subtotal,
    Tax,
    Payments,
    TotalDue,
    CheckNumber,
    ChildTable,
    NumberOfSeats,
}
