/*
 * Declares the proxy address and port a plugin's settings expose.
 */
namespace Plugins
{
    public interface IPosProxyPluginSettings
    {
        string ProxyIP { get; set; }
        int ProxyPort { get; set; }
    }
}
