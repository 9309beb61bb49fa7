// Stand-in for the POS workstation's OPS context: the check open on the workstation and the OPS commands it was sent.
using System.Collections.Generic;

namespace Elmetor.Ops
{
    public class OpsContext
    {
        /// <summary>Number of the check open on the workstation; null while no check is open.</summary>
        public int? CheckNumber { get; set; }

        /// <summary>Every command the workstation was asked to carry out, in order.</summary>
        public List<OpsCommand> Commands { get; } = new List<OpsCommand>();

        /// <summary>Records the command; it succeeds when it names the open check.</summary>
        public OpsCommandResult ProcessCommand(OpsCommand command)
        {
            lock (Commands) Commands.Add(command);
            return new OpsCommandResult(CheckNumber != null && command.Number == CheckNumber);
        }
    }
}
