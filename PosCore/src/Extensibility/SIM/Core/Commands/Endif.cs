/*
 * Only checks that nothing follows endif; the branch jumps are done by If and Else.
 */
using Elmetor.Ops;
using Elmetor.PosCore.Text;

namespace Elmetor.PosCore.Extensibility.SIM.Core.Commands
{
    class Endif :  SimCoreCommand
    {
        public override void Execute()
        {
            EC.VerifyEndOfLine();
        }
    }
}
