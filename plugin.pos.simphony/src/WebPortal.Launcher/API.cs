using System;
using MiveZo.Core;

namespace WebPortal.Launcher
{
    /// <summary>
    /// Opens the MiveZo WebPortal (MiveZo.WebPortal.exe beside MiveZo.Core.dll). A running portal is signalled the same
    /// way: the second launch hands its arguments to the first instance, which opens the address it was given.
    /// </summary>
    public static class API
    {
        public static void LaunchWebPortal()
        {
            Utilities.StartWebPortal(true);
        }

        /// <summary>Opens the portal at the page of the given ticket (check number).</summary>
        public static void LaunchWebPortalWithTicket(string ticket)
        {
            string address = Utilities.GetCloudURL(Utilities.GlobalSettings.InstallType, CoreConstants.URL_TYPE.PORTAL_URL_TYPE)
                + "?ticket=" + Uri.EscapeDataString(ticket);
            MiveZo.Core.Launcher.ShellExecuteWithArgs(CoreConstants.WebPortal, address, (ushort)MiveZo.Core.Launcher.ShowWindow.SW_SHOWNORMAL);
        }
    }
}
