using System;

namespace Elmetor.PosCore.Extensibility.Implementation
{
    /// <summary>
    /// An Exception to be thrown when the arguments's type doesn't match with the required args.
    /// </summary>
    internal class ExecutionEnvironmentArgTypeException : Exception
    {
        /// <summary>
        /// Holds only a message, and being internal it can be caught by type only inside this
        /// assembly.
        /// </summary>
        public ExecutionEnvironmentArgTypeException(string message) : base(message)
        {
        }
    }

}
