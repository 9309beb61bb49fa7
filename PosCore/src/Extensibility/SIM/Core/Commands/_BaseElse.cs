/*
 * Shared jump for else and elseif. It follows the JumpLine chain that If builds from branch to
 * branch until it lands on endif, then moves past that line. A break in the chain throws.
 */
using Elmetor.Ops;
using Elmetor.PosCore.Text;

namespace Elmetor.PosCore.Extensibility.SIM.Core.Commands
{
    abstract class _BaseElse : SimCoreCommand
    {
        protected void JumpToEndif(SimExecutionContext ec)
        {
            do
            {
                if (ec.Line.JumpLine == null)
                    throw new SimInternalException(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.EXTENSIBILITY_ERROR_NO_MATCH_ELSE_ELSEIF_ENDIF), ec);

                ec.JumpTo(ec.Line.JumpLine);
            }
            while (!ec.Line.StartsWithWordLc("endif"));
            ec.NextLine(); //Don't track the current line which is the 'Endif' command.
        }
    }
}
