/*
 * Three states, with Unknown as 0 and therefore the default before any result is set.
 */
namespace Elmetor.PosCore.State
{
    public enum AuthenticationStatus
    {
        Unknown,
        Authenticated,
        NotAuthenticated
    }
}
