using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.SIM
{
    /// <summary>
    /// The engine's stack of execution contexts; the top is the running one, the bottom the global one.
    /// </summary>
    class StackFrame : Stack<SimExecutionContext>
    {
    }
}
