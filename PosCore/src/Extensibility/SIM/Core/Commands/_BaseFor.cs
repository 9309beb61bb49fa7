using Elmetor.Ops;
using Elmetor.PosCore.Text;

namespace Elmetor.PosCore.Extensibility.SIM.Core.Commands
{
    // Turns out that the 'for' and 'forever' loop functionality are identical,
    // now generating And fillin the jump points.  The only difference is minor stuff about the for/forever loop.
    abstract class _BaseFor : SimCoreCommand
    {
        /// <summary>
        /// Pairs a for or forever line with its endfor once and links both ways, so endfor can jump
        /// back and break can find the end.
        /// </summary>
        protected void GenerateForJumpPoints()
        {
            if (EC.Line.JumpLine == null)
            {
                SimLine forLine = EC.Line;
                int jumpLineTokenPosition = EC.CurrentTokenPosition;
                // found new forLine
                int EnclosedLoopsAndIfs = 0; //If(s) and while(s) may very well be enclosed in the for loop, in-which case we do not want to jump them, but to jump to the end for pair.
                EC.NextLine(); //be sure not to skip the exception checks below

                while (true)
                {
                    if (EC.AtEOF)
                        throw new SimLineException(SimLineExceptionType.NoMatchForForOrForever, EC, forLine);

                    if (EC.Token.IsWordToken)
                    {
                        if (EC.Token.is_procedure_delimiter_cmd())
                            throw new SimLineException(SimLineExceptionType.NoMatchForForOrForever, EC, forLine);

                        // Only for and forever nest here; while lines are not counted, unlike in
                        // break.
                        if (EC.Token.IsWordLc("for", "forever"))
                            EnclosedLoopsAndIfs++;
                        else if ((EnclosedLoopsAndIfs != 0) && EC.Token.IsWordLc("endfor"))
                            EnclosedLoopsAndIfs--;
                        else if ((EnclosedLoopsAndIfs == 0) && EC.Token.IsWordLc("endfor"))
                        {
                            forLine.JumpLine = EC.Line;
                            EC.Line.JumpLine = forLine; // Needed in case of break within the loop.

                            break;
                        }
                    }
                    if (EnclosedLoopsAndIfs < 0)
                        throw new SimLineException(SimLineExceptionType.NoMatchForForOrForever, EC, forLine);

                    EC.NextLine();
                }
                // Restores the line and token position so the for header can be parsed after the
                // scan.
                EC.JumpTo(forLine);
                EC.CurrentTokenPosition = jumpLineTokenPosition;
            }
        }

        // Since for and endfor commands do some of this, I made this little function to handle it all.
        protected void parse_for_line(for_definition_type for_definition)
        {
            for_definition.loop_variable = EC.get_object_instance(false);

            if (for_definition.loop_variable.context != context_type.IS_VARIABLE)
                throw new SimLineException(SimLineExceptionType.LoopVariableMustBeVariable, EC);
            if (for_definition.loop_variable.type != value_definition_type.EXP_INTEGER && !for_definition.loop_variable.var_def.AutoType)
                throw new SimLineException(SimLineExceptionType.LoopVariableMustBeInteger, EC);

            EC.VerifyCurrentTokenType(SimTokenType.Equals, PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.EXTENSIBILITY_ERROR_EXPECTING_EQUALS));


            for_definition.starting_index = EC.evaluate_integer_expression();
            EC.VerifyCurrentWordTokenType("to");
            for_definition.ending_index = EC.evaluate_integer_expression();
            // With no step clause the step is 1; otherwise step must be followed by end of line.
            if (EC.AtEOL)
            {
                for_definition.step_value.Int = 1;
            }
            else
            {
                EC.VerifyCurrentWordTokenType("step");
                for_definition.step_value = EC.evaluate_integer_expression();
                EC.VerifyEndOfLine();
            }
        }

        protected bool check_if_loop_should_execute(for_definition_type for_definition)
        {
            // Now we check to see if we're done or not.  There are two cases, just like there are two hemispheres on a globe.
            // Case one: we're going in reverse (step value is negative) and the loop var has dipped below the ending index
            // Case two: we're going forward (step value is 0 or more) and the loop var has exceeded the ending index
            long value = EC.assign_variable_to_value(for_definition.loop_variable).Int;
            long step = for_definition.step_value.Int;
            long end = for_definition.ending_index.Int;

            // A step of zero or more runs while value <= end; a negative step runs while value >=
            // end. For example 1 to 3 step 1 runs for 1, 2, 3 and stops at 4.
            if ((step >= 0L && value <= end) ||
                (step  < 0L && value >= end))
                return true;
            return false;
        }
    }
}
