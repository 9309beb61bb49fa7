/*
 * Five identifiers numbered by position, from Title = 0 to Close = 4.
 */
namespace Elmetor.Ops.OpsText;

public enum EEditRoutingGroupsIds
{
    Title,
    SelectWorkstation,
    SelectRoutingGroup,
    Save,
    Close,
}
