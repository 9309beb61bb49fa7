/*
 * Three warning text ids, numbered 0 to 2 with explicit values.
 */
namespace Elmetor.Ops.OpsText
{
    public enum EGMSWarningsIds
    {
        EmployeeAssigned = 0,
        SectionAssigned = 1,
        AvailabilityMaxMin = 2,
    }
}
