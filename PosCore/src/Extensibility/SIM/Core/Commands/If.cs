using Elmetor.Ops;
using Elmetor.PosCore.Text;

namespace Elmetor.PosCore.Extensibility.SIM.Core.Commands
{
    class If : SimCoreCommand
    {
        public override bool AdvanceLineWhenComplete { get { return false; } } //"Else...|Endif" commands will take care of line advancement

        public override void Execute()
        {
            //If, or elseif includes a line between the conditional expression, and the if/else which carry executable code.
            //We move past it using the NextLine() command, but we still have to make sure that the interpreter stops and
            //process that elseif line separate from this if.  That is why we loop here, rather than waiting for the 'endif'
            //to advance the line.  We only want to advance the line for code that will be executed using our internal parsing
            //mechanisms.
            if (EC.Line.JumpLine == null)
            {
                // found new ifLine
                SimLine ifLine = EC.Line;
                SimLine origEndOfLine = EC.Line;
                int jumpLineTokenPosition = EC.CurrentTokenPosition;
                int EnclosedLoopsAndIfs = 0; //If(s) may very well be enclosed in the If, in-which case we do not want to jump them, but to jump to the endif pair.
                EC.NextLine(); //be sure not to skip the exception checks below

                while (true)
                {
                    if (EC.AtEOF)
                        throw new SimLineException(SimLineExceptionType.NoMatchForIf, EC, ifLine);

                    if (EC.Token.IsWordToken)
                    {
                        if (EC.Token.is_procedure_delimiter_cmd()) //exception check
                            throw new SimLineException(SimLineExceptionType.NoMatchForIf, EC, ifLine);
                        if (EC.Token.IsWordLc("if"))
                            EnclosedLoopsAndIfs++;
                        else if ((EnclosedLoopsAndIfs != 0) && EC.Token.IsWordLc("endif"))
                            EnclosedLoopsAndIfs--;
                        else if ((EnclosedLoopsAndIfs == 0) && EC.Token.IsWordLc("endif"))
                        {
                            ifLine.JumpLine = EC.Line;
                            break;
                        }
                        else if ((EnclosedLoopsAndIfs == 0) && EC.Token.IsWordLc("elseif", "else"))
                        {
                            ifLine.JumpLine = EC.Line;
                            // The chain continues from this branch, so each elseif or else points
                            // to the next branch.
                            ifLine = EC.Line;
                        }
                    }
                    if (EnclosedLoopsAndIfs < 0)  //exception check
                        throw new SimLineException(SimLineExceptionType.NoMatchForIf, EC, ifLine);

                    EC.NextLine();
                }
                EC.JumpTo(origEndOfLine);
                EC.CurrentTokenPosition = jumpLineTokenPosition;
            }

            bool firstTime = true;
            while (true)
            {
                // Evaluates the if condition and then each elseif condition in turn; the first
                // nonzero one enters its branch.
                value_type constexpr = EC.evaluate_integer_expression();

                if (firstTime)
                {
                    firstTime = false;
                    // move passed 'then' word
                    if (!EC.AtEOL && EC.Token.IsWordLc("then"))
                        EC.NextToken();
                }
                EC.VerifyEndOfLine();

                if (constexpr.Int != 0)
                {
                    EC.NextLine(); //Don't track the current line which is the 'If' command.
                    break;
                }
                else if (EC.Line.JumpLine == null)
                    throw new SimInternalException(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.EXTENSIBILITY_ERROR_NO_MATCH_ELSE_ELSEIF_ENDIF), EC);
                else
                {
                    EC.JumpTo(EC.Line.JumpLine);
                    // Reaching else or endif means no condition held; execution continues after
                    // that line.
                    if (EC.Line.StartsWithWordLc("else", "endif"))
                    {
                        EC.NextLine();
                        break;
                    }
                    else if (EC.Line.StartsWithWordLc("elseif"))
                    {
                        EC.NextToken();
                    }
                    else
                        throw new SimInternalException(string.Format(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.EXTENSIBILITY_ERROR_NO_MATCH_ELSE_ELSEIF_ENDIF_VALUE), EC.Token.Text), EC);
               }
            }
        }
    }
}
