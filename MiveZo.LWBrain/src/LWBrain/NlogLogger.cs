/*
 * Adapts the Microsoft.Extensions.Logging ILogger interface to a single static NLog logger shared
 * by all instances. Every level reports as enabled and scopes are not tracked. Each message is
 * formatted first, then written through one of four NLog methods chosen by level.
 */
using Microsoft.Extensions.Logging;
using System;

namespace MiveZo.LWBrain
{
    class NlogLogger : ILogger
    {
        private static readonly NLog.Logger nLog = NLog.LogManager.GetCurrentClassLogger();

        public NlogLogger()
        {
        }

        public IDisposable BeginScope<TState>(TState state)
        {
            // No scope object is returned; a using block over this result still works, because
            // disposing null is skipped.
            return null;
        }

        public bool IsEnabled(LogLevel logLevel)
        {
            return true;
        }

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            if (IsEnabled(logLevel))
            {
                // Only the formatter's text reaches NLog, so the exception shows only if the
                // formatter includes it.
                String message = formatter(state, exception);

                switch (logLevel)
                {
                    // Critical is folded into Error because NLog gets no separate fatal call here.
                    case LogLevel.Critical:
                    case LogLevel.Error:
                        {
                            nLog.Error(message);
                        }
                        break;
                    case LogLevel.Debug:
                    // Trace is logged at NLog Debug level.
                    case LogLevel.Trace:
                        {
                            nLog.Debug(message);
                        }
                        break;
                    // LogLevel.None matches no case and writes nothing.
                    case LogLevel.Information:
                        {
                            nLog.Info(message);
                        }
                        break;
                    case LogLevel.Warning:
                        {
                            nLog.Warn(message);
                        }
                        break;
                }
            }
        }
    }
}
