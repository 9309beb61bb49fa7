using Elmetor.Ops;
using Elmetor.PosCore.Text;

namespace Elmetor.PosCore.Extensibility.SIM.Core.Commands
{
    class Endevent : SimCoreCommand
    {
        public override void Execute()
        {
            EC.VerifyEndOfLine();
            // Sets exit flags after popping, since the stack size cannot be inspected here.
            if (!EC.InEventContext)
                throw new SimLineException(SimLineExceptionType.UnexpectedEndevent, EC);

            Engine.ExitCurrentExecutionContext();
            // Note: Cannot check the stack size from here to determine if we should exit the thread.
            Global.ExitEvent = true;
            Global.ReturnCode = IslReturnType.ISL_CONTINUE;
        }
    }
}
