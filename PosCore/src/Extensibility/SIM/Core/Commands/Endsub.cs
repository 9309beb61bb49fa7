/*
 * Ends a sub: it rejects trailing tokens, fails outside a sub context and leaves the current
 * execution context without advancing the line itself.
 */
using Elmetor.Ops;
using Elmetor.PosCore.Text;

namespace Elmetor.PosCore.Extensibility.SIM.Core.Commands
{
    class Endsub : SimCoreCommand
    {
        public override bool AdvanceLineWhenComplete { get { return false; } }
        public override void Execute()
        {
            EC.VerifyEndOfLine();
            if (!EC.InSubContext)
                throw new SimLineException(SimLineExceptionType.InvalidCommand, EC);

            Engine.ExitCurrentExecutionContext();
        }
    }
}
