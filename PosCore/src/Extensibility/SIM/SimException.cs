/*
 * An exception that keeps a details string and a script stack trace, both fixed at construction,
 * beside the usual message and inner exception.
 */
using System;

namespace Elmetor.PosCore.Extensibility.SIM
{
    public class SimException : Exception 
    {
        public SimException(string message, string details, string simStackTrace, Exception innerEx)
            : base(message, innerEx)
        {
            this.Details = details;
            this.SimStackTrace = simStackTrace;
        }

        public string Details { get; private set; }

        public string SimStackTrace { get; private set; }
    }
}
