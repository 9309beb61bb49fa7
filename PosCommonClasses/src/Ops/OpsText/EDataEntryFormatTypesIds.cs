/*
 * Five identifiers numbered by declaration order, from Name = 0 to Covers = 4.
 */
namespace Elmetor.Ops.OpsText;

public enum EDataEntryFormatTypesIds
{
    Name,
    Note,
    Phone,
    Pager,
    Covers,
}
