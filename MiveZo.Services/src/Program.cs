/*
 * Runs ServiceServer as an automatically started LocalSystem Windows service through Topshelf,
 * with NLog logging initialised before the host is built; start, stop and session-change events
 * are forwarded to the instance.
 */
using System;
using Topshelf;
using static MiveZo.Core.Logging;

namespace MiveZo
{
    /// <summary>
    /// Host of the ECServices service (Topshelf): runs ServiceServer, which UpdateTimer reaches through serviceServer.
    /// </summary>
    class Program
    {
        public static ServiceServer serviceServer;

        static void Main(string[] args)
        {
            InitLogging(APP_MODULE.UPDATER);
            var rc = HostFactory.Run(host =>
            {
                host.UseNLog();
                host.Service<ServiceServer>(sc =>
                {
                    // Keeps the instance Topshelf creates in the static field so other code can
                    // reach the running server.
                    sc.ConstructUsing(name => serviceServer = new ServiceServer());
                    sc.WhenStarted(s => s.Start());
                    sc.WhenStopped(s => s.Stop());
                    sc.WhenSessionChanged((s, e) => s.SessionChanged(e));
                });
                // Without this, Topshelf does not deliver the WhenSessionChanged callbacks.
                host.EnableSessionChanged();
                host.SetServiceName(ServiceServer.SERVICE_NAME);
                host.SetDescription(ServiceServer.SERVICE_DESCRIPTION);
                host.StartAutomatically();
                host.RunAsLocalSystem();
            });

            // Passes Topshelf's result code on as the process exit code.
            Environment.ExitCode = (int)rc;
        }
    }
}
