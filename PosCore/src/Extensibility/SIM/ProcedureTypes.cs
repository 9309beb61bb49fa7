/*
 * Procedure type codes with explicit, non-contiguous values, hidden by APIIgnoreClass. Renumbering
 * a member would change the integer its name stands for.
 */
using Elmetor.PosCore.Common.Extensibility;

namespace Elmetor.PosCore.Extensibility.SIM
{
    [APIIgnoreClass]
    public enum ProcedureTypes
    {
        TypeZero = 0,
        ChangeServingPeriod = 2,
        EmployeeSetup = 3,
        EmployeeTraining = 7,
        EmployeeTimecard = 8,
        Redirect = 11,
        MenuItemProgramming = 13,
        MenuItemAvailibility = 14,
        MenuItemProgrammingPrice = 31
    };
}
