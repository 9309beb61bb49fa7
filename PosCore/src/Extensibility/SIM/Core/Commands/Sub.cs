using Elmetor.Ops;
using Elmetor.PosCore.Text;

namespace Elmetor.PosCore.Extensibility.SIM.Core.Commands
{
    class Sub : SimCoreCommand
    {
        public override bool AllowedOutsideEvent { get { return true; } }
        public override bool AdvanceLineWhenComplete { get { return false; } } //Endsub will take care of line advancement
        public override void Execute()
        {
            // Sub bodies are only entered through call; reaching a sub line in the global flow
            // skips to its endsub.
            if (!EC.InGlobalContext)
                throw new SimLineException(SimLineExceptionType.InvalidCommand, EC);

            if (EC.Line.JumpLine != null)
            {
                EC.JumpTo(EC.Line.JumpLine); //jump to the associated 'endsub'
                EC.NextLine(); //next line gets executed
            }
            else
                throw new SimGeneralException(SimGeneralExceptionType.EventNotFound, Global.FormatEventArgs());
        }
    }
}
