namespace Elmetor.PosCore.Resources
{
    /// <summary>
    /// The POS core's localized resources (named by an alias; no member is read).
    /// </summary>
    public static class Localization
    {
    }
}
