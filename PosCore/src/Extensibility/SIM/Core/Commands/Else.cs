using Elmetor.Ops;
using Elmetor.PosCore.Text;

namespace Elmetor.PosCore.Extensibility.SIM.Core.Commands
{
    class Else : _BaseElse
    {
        public override bool AdvanceLineWhenComplete { get { return false; } } //"Endif" command will take care of line advancement

        public override void Execute()
        {
            EC.VerifyEndOfLine();
            JumpToEndif(EC);
        }
    }
}
