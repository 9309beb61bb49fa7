/*
 * Extension application whose exposed method takes the current check number from the operations
 * context and asks that context to send the check. It then opens the web portal for that check
 * number, or opens the plain portal if the number's text is empty.
 */
using Elmetor.Ops;
using Elmetor.Ops.Extensibility;
using Elmetor.PosCore.Extensibility;
using System.Runtime.Remoting.Contexts;
using Newtonsoft.Json;
using WebPortal.Launcher;
using Elmetor.PosCore.Common;

namespace SimphonyExtension
{
    public class SimphonyApplication : OpsExtensibilityApplication
    {
        public SimphonyApplication(IExecutionContext context) : base(context)
        {

        }

        public static void dump_msg(string msg) {
        }

        public static string SEPARATOR = ":";

        public void SendCheck(string ticket) {

            OpsCommand cmd = new OpsCommand(OpsCommandType.SendCheckSimphony);
            cmd.Number = base.OpsContext.CheckNumber;

            // A failed command is logged and the method returns early.
            if (!base.OpsContext.ProcessCommand(cmd).IsSuccess)
                {
                dump_msg("Failed to send check: " + base.OpsContext.CheckNumber.ToString() + "\n");
                return;
                }

            dump_msg("Sent check: " + base.OpsContext.CheckNumber.ToString() + "\n");
        }

        [ExtensibilityMethod]
        public void LaunchMiveZo()
        {
            string check_string = "";
            check_string += base.OpsContext.CheckNumber.ToString();

            // Empty text opens the portal without a check number.
            if (!string.IsNullOrEmpty(check_string))
            {
                SendCheck(check_string);

                // SendCheck returns nothing, so the portal opens here whether or not the send
                // succeeded.
                API.LaunchWebPortalWithTicket(check_string);
            }
            else
            {
                API.LaunchWebPortal();
            }
        }
    }

}
