/*
 * Six identifiers numbered by order, from Title = 0 to LastName = 5.
 */
namespace Elmetor.Ops.OpsText;

public enum EEmployeeTrainingIds
{
    Title,
    Training,
    FirstNameTitle,
    LastNameTitle,
    FirstName,
    LastName,
}
