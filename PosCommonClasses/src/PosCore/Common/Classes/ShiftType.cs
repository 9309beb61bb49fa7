/*
 * Shift kinds: Undefined is 0, then Employee is 1 and Cashier is 2.
 */
namespace Elmetor.PosCore.Common.Classes
{
    public  enum ShiftType
    {
        Undefined = 0,
        Employee,
        Cashier
    }
}
