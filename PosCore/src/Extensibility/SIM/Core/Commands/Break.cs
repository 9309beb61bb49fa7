using Elmetor.PosCore.Extensibility.SIM.Core;


namespace Elmetor.PosCore.Extensibility.SIM.Core.Commands
{
    class Break : SimCoreCommand
    {
        public override bool AdvanceLineWhenComplete { get { return false; } } //"Endwhile"/"Endfor" command will take care of line advancement

        public override void Execute()
        {
            SimLine breakLine = EC.Line;
            EC.VerifyEndOfLine();

            // The target endfor or endwhile is found by scanning once and cached on the break
            // line, so later executions jump directly.
            if (EC.Line.JumpLine == null) //JumpLine of endfor is set up in the loop command.
            {
                EC.NextLine(); //be sure not to skip the exception checks below
                int EnclosedLoopsAndIfs = 0; //If(s) may very well be enclosed in the loop, in-which case we do not want to jump them, but to jump to the end if/while pair.
                while (true)
                {
                    if (EC.AtEOF)
                        throw new SimLineException(SimLineExceptionType.BreakWithoutForOrWhile, EC, breakLine);

                    if (EC.Token.IsWordToken)
                    {
                        // Reaching a sub, event or similar delimiter means the break is not inside
                        // any loop in this procedure.
                        if (EC.Token.is_procedure_delimiter_cmd()) //exception check
                            throw new SimLineException(SimLineExceptionType.BreakWithoutForOrWhile, EC, breakLine);
                        // Nested loops raise the depth, so their end lines are skipped until the
                        // depth returns to zero.
                        if (EC.Line.StartsWithWordLc("for", "forever", "while"))
                            EnclosedLoopsAndIfs++;
                        else if ((EnclosedLoopsAndIfs != 0) && EC.Token.IsWordLc("endwhile", "endfor"))
                            EnclosedLoopsAndIfs--;
                        else if ((EnclosedLoopsAndIfs == 0) && EC.Token.IsWordLc("endwhile", "endfor"))
                        {
                            breakLine.JumpLine = EC.Line;
                            break;
                        }
                    }
                    if (EnclosedLoopsAndIfs < 0)  //exception check
                        throw new SimLineException(SimLineExceptionType.BreakWithoutForOrWhile, EC, breakLine);

                    EC.NextLine();
                }
            }

            // Lands on the loop end line, then steps past it, so the loop end command never runs
            // and the loop does not repeat.
            EC.JumpTo(breakLine.JumpLine);
            EC.NextLine();
        }
    }
}
