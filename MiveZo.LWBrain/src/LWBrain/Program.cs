/*
 * Hosts PatronTicketManager as a Windows service through Topshelf, calling StartAsync on start and
 * Stop on stop, then returns the host's result as the process exit code.
 */
using MiveZo.Core;
using NLog;
using System;
using Topshelf;
using static MiveZo.Core.Logging;

namespace MiveZo.LWBrain
{
    class Program
    {
        private static NLog.Logger Log;
        static void Main(string[] args)
        {
            // Logging is initialized before the host is built, ahead of UseNLog.
            Log = InitLogging(APP_MODULE.BRAIN);
            var rc = HostFactory.Run(host => 
            {
                host.UseNLog();
                host.Service<PatronTicketManager>(sc =>
                {
                    sc.ConstructUsing(name => new PatronTicketManager());
                    sc.WhenStarted(s => s.StartAsync());
                    sc.WhenStopped(s => s.Stop());
                });
                host.SetServiceName(CoreConstants.BrainServiceName);
                host.SetDescription("MiveZo Lightweight Brain");               
                host.StartAutomatically();
                host.RunAsNetworkService();
            });

            // GetTypeCode on the enum result gives its underlying integer type, so ChangeType
            // yields a value the int cast accepts.
            Environment.ExitCode = (int)Convert.ChangeType(rc, rc.GetTypeCode());
        }
    }
}
