/*
 * Three identifiers numbered by position, from SaveWithNoEmployees = 0 to UnassignEmployeesLabel =
 * 2.
 */
namespace Elmetor.Ops.OpsText;

public enum EECMMultiUserSelectIds
{
    SaveWithNoEmployees,
    AssignEmployeesLabel,
    UnassignEmployeesLabel,
}
