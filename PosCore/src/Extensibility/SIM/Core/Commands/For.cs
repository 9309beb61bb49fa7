
namespace Elmetor.PosCore.Extensibility.SIM.Core.Commands
{    
    class For : _BaseFor
    {
        public override bool AdvanceLineWhenComplete { get { return false; } } //"Endwhile"/"Endfor" command will take care of line advancement

        public override void Execute()
        {
            GenerateForJumpPoints();
            for_definition_type for_definition = new for_definition_type();
            parse_for_line(for_definition);
            // The loop variable is set before the first test, so a loop whose start is already
            // past the end runs zero times.
            EC.assign_value_to_variable(for_definition.loop_variable, for_definition.starting_index);

            if (check_if_loop_should_execute(for_definition))
            {
                EC.NextLine();  //Don't track the current line which is the 'for' command.
            }
            else
            {
                // A loop that does not run skips straight past its endfor.
                EC.JumpTo(EC.Line.JumpLine);
                EC.NextLine(); //Don't track the current line which is the '(end)for' command.
            }
        }
    }
}
