using Elmetor.Ops;
using Elmetor.PosCore.Text;

namespace Elmetor.PosCore.Extensibility.SIM.Core.Commands
{

    class Endfor : _BaseFor
    {
        public override bool AdvanceLineWhenComplete { get { return false; } } //"Endwhile"/"Endfor" command will take care of line advancement

        public override void Execute()
        {
            EC.VerifyEndOfLine();

            if (EC.Line.JumpLine == null)
                throw new SimInternalException(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.EXTENSIBILITY_ERROR_NO_MATCH_ENDWHILE_ENDFOR), EC);

            // forever loops jump back to the forever line with no test; only break leaves them.
            if (EC.Line.JumpLine.StartsWithWordLc("forever"))
            {
                EC.JumpTo(EC.Line.JumpLine);  //not incrementing the line so the output will mark the 'endfor' command included in output line stack.
            }
            else if (EC.Line.JumpLine.StartsWithWordLc("for"))
            {
                SimLine jumpLine = EC.Line;

                //remember where the 'endfor' command is to return to it later.
                EC.JumpTo(EC.Line.JumpLine);
                // The for header is parsed again on each iteration, so the end and step
                // expressions are re-evaluated each time.
                EC.NextToken();
                for_definition_type for_definition = new for_definition_type();
                parse_for_line(for_definition);
                value_type loop_var_value = EC.assign_variable_to_value(for_definition.loop_variable);
                loop_var_value.Int += for_definition.step_value.Int;
                EC.assign_value_to_variable(for_definition.loop_variable, loop_var_value);
                if (check_if_loop_should_execute(for_definition))
                {
                    // On continue, jumps to the for line and steps past it, so the body restarts
                    // without reassigning the start value.
                    EC.JumpTo(jumpLine.JumpLine);
                }
                else
                {
                    EC.JumpTo(jumpLine);
                }
                EC.NextLine(); //Don't track the current line which is the 'endfor' command.
            }
            else
                throw new SimInternalException(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.EXTENSIBILITY_ERROR_NO_MATCH_FOR_ENDFOR), EC);
        }
    }
}
