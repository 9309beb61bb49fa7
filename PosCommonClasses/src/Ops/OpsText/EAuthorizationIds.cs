/*
 * Authorization identifiers, currently holding a single member.
 */
namespace Elmetor.Ops.OpsText;

public enum EAuthorizationIds
{
    ENTER_QUOTE_TIME,
}
