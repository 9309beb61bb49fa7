namespace Elmetor.PosCore.Extensibility.SIM.Core.Commands
{
    class Return : SimCoreCommand
    {
        public override bool AdvanceLineWhenComplete { get { return false; } }  // That's basically the point of this call

        public override void Execute()
        { 
            // Check if this is an exit for an event or a sub by checking the stack size.

            if (StackFrame.Count <= 2)
            {
                Global.ExitEvent = true;
                Global.ReturnCode = IslReturnType.ISL_CONTINUE;
            }
            Engine.ExitCurrentExecutionContext();
        }
    }
}
