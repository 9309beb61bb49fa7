/*
 * Hands out a new NlogLogger for every category, routing Microsoft.Extensions.Logging output into
 * NLog.
 */
using Microsoft.Extensions.Logging;

namespace MiveZo.LWBrain
{
    class EcSignalRLoggingProvider : ILoggerProvider
    {
        public ILogger CreateLogger(string categoryName)
        {
            return new NlogLogger();
        }

        public void Dispose()
        {
        }
    }
}
