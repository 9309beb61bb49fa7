/*
 * Three identifiers: Title = 0, Employee = 1 and Pin = 2.
 */
namespace Elmetor.Ops.OpsText;

public enum EEditEmployeePINIds
{
    Title,
    Employee,
    Pin,
}
