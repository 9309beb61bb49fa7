/*
 * Nine ids numbered 0 to 8 by position; Title is 0 and the default value, and RevenueCenterAll is
 * 8.
 */
namespace Elmetor.Ops.OpsText
{   
    public enum ESelectEmployeeIds
    {
        Title,
        NumberColumn,
        FirstNameColumn,
        LastNameColumn,
        RVCColumn,
        TotalEmployeesLabel,
        DisplayedLabel,
        SignedInEmployeesLabel,
        RevenueCenterAll
    }
}
