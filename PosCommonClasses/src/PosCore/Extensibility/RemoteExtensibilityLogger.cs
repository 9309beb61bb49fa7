namespace Elmetor.PosCore.Extensibility
{
    /// <summary>
    /// Interface for logging to remote extensibility.
    /// </summary>
    public interface RemoteExtensibilityLogger
    {
        /// <summary>
        /// Logs text as is, with no formatting.
        /// </summary>
        void Log(string text);
        /// <summary>
        /// Formats fmt with the data arguments.
        /// </summary>
        void Log(string fmt, params object[] data);
    }
}
