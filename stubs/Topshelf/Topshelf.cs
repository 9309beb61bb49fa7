// Stand-in for the Topshelf service host: console mode only (start, run until Ctrl+C or SIGTERM, stop, exit code).
using System;
using System.Threading;
using Topshelf.HostConfigurators;
using Topshelf.Runtime;
using Topshelf.ServiceConfigurators;

namespace Topshelf.Runtime
{
    /// <summary>
    /// Only ServiceName is here; Topshelf's HostSettings also carries the display name, instance
    /// name and other settings.
    /// </summary>
    public interface HostSettings
    {
        string ServiceName { get; }
    }
}

namespace Topshelf.HostConfigurators
{
    public class HostConfigurator : HostSettings
    {
        public string ServiceName { get; private set; }
        public string Description { get; private set; }
        internal Func<HostSettings, object> Factory;
        internal Action<object> Start;
        internal Action<object> Stop;

        public void SetServiceName(string name) { ServiceName = name; }
        public void SetDescription(string description) { Description = description; }
        // Start mode and account belong to the Windows service manager, which console mode has not.
        public void StartAutomatically() { }
        public void RunAsNetworkService() { }
        public void RunAsLocalSystem() { }
        // Session change events come from the Windows service manager; console mode has none.
        public void EnableSessionChanged() { }

        public void Service<T>(Action<ServiceConfigurator<T>> configure) where T : class
        {
            var sc = new ServiceConfigurator<T>();
            configure(sc);
            Factory = s => sc.Factory(s);
            Start = s => sc.Start((T)s);
            Stop = s => sc.Stop((T)s);
        }
    }
}

namespace Topshelf.ServiceConfigurators
{
    public class ServiceConfigurator<T> where T : class
    {
        internal Func<HostSettings, T> Factory;
        internal Action<T> Start = s => { };
        internal Action<T> Stop = s => { };

        public void ConstructUsing(Func<HostSettings, T> factory) { Factory = factory; }
        public void WhenStarted(Action<T> start) { Start = start; }
        public void WhenStopped(Action<T> stop) { Stop = stop; }
        // Console mode has no session change events (see HostConfigurator.EnableSessionChanged).
        public void WhenSessionChanged(Action<T, SessionChangedArguments> changed) { }
    }
}

namespace Topshelf
{
    public enum SessionChangeReasonCode
    {
        ConsoleConnect = 1,
        ConsoleDisconnect = 2,
        RemoteConnect = 3,
        RemoteDisconnect = 4,
        SessionLogon = 5,
        SessionLogoff = 6,
        SessionLock = 7,
        SessionUnlock = 8,
        SessionRemoteControl = 9
    }

    public interface SessionChangedArguments
    {
        SessionChangeReasonCode ReasonCode { get; }
        int SessionId { get; }
    }

    public enum TopshelfExitCode
    {
        Ok = 0,
        ServiceAlreadyInstalled = 1,
        ServiceNotInstalled = 2,
        ServiceAlreadyRunning = 3,
        ServiceNotRunning = 4,
        ServiceControlRequestFailed = 5,
        AbnormalExit = 6,
        SudoRequired = 7,
        NotRunningOnWindows = 8
    }

    public static class NLogConfiguratorExtensions
    {
        // The NLog configuration is the program's own; the host logs through it.
        public static void UseNLog(this HostConfigurator configurator) { }
    }

    public static class HostFactory
    {
        static readonly NLog.Logger Log = NLog.LogManager.GetLogger("Topshelf");

        /// <summary>
        /// The process's command line is never read here, unlike Topshelf, whose Run acts on verbs
        /// such as install, uninstall, start and stop; this stub always runs the service in the
        /// console until a stop is requested.
        /// </summary>
        public static TopshelfExitCode Run(Action<HostConfigurator> configure)
        {
            var host = new HostConfigurator();
            configure(host);
            if (host.Factory == null)
                return TopshelfExitCode.AbnormalExit;

            using (var stopRequested = new ManualResetEventSlim(false))
            {
                ConsoleCancelEventHandler onCancel = (s, e) => { e.Cancel = true; stopRequested.Set(); };
                EventHandler onExit = (s, e) => stopRequested.Set();
                Console.CancelKeyPress += onCancel;
                AppDomain.CurrentDomain.ProcessExit += onExit;
                WatchSignals(stopRequested);
                try
                {
                    var service = host.Factory(host);
                    Log.Info($"Starting {host.ServiceName} in console mode (Ctrl+C to stop)");
                    host.Start(service);
                    stopRequested.Wait();
                    Log.Info($"Stopping {host.ServiceName}");
                    host.Stop(service);
                    (service as IDisposable)?.Dispose();
                    return TopshelfExitCode.Ok;
                }
                catch (Exception e)
                {
                    Log.Error(e, "The service threw an exception");
                    return TopshelfExitCode.AbnormalExit;
                }
                finally
                {
                    Console.CancelKeyPress -= onCancel;
                    AppDomain.CurrentDomain.ProcessExit -= onExit;
                }
            }
        }

        // Mono delivers neither SIGTERM nor, without a terminal, SIGINT as an event, so both are watched through
        // Mono.Posix when it is there (as on Mono); elsewhere Ctrl+C stops the host.
        static Thread WatchSignals(ManualResetEventSlim stopRequested)
        {
            const string posix = ", Mono.Posix, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756";
            var unixSignal = Type.GetType("Mono.Unix.UnixSignal" + posix);
            var signum = Type.GetType("Mono.Unix.Native.Signum" + posix);
            if (unixSignal == null || signum == null)
                return null;
            var signals = Array.CreateInstance(unixSignal, 2);
            signals.SetValue(Activator.CreateInstance(unixSignal, Enum.Parse(signum, "SIGTERM")), 0);
            signals.SetValue(Activator.CreateInstance(unixSignal, Enum.Parse(signum, "SIGINT")), 1);
            var waitAny = unixSignal.GetMethod("WaitAny", new[] { signals.GetType(), typeof(int) });
            var thread = new Thread(() =>
            {
                while (!stopRequested.IsSet)
                {
                    if ((int)waitAny.Invoke(null, new object[] { signals, 500 }) < signals.Length)
                        stopRequested.Set();
                }
            }) { IsBackground = true, Name = "Signals" };
            thread.Start();
            return thread;
        }
    }
}
