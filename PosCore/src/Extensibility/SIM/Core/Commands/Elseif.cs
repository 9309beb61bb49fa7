using Elmetor.Ops;
using Elmetor.PosCore.Text;

namespace Elmetor.PosCore.Extensibility.SIM.Core.Commands
{
    class Elseif : _BaseElse
    {
        public override bool AdvanceLineWhenComplete { get { return false; } } //"Endif" command will take care of line advancement
        public override void Execute()
        {
            JumpToEndif(EC);
        }
    }
}
