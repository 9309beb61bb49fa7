// Example host standing in for the POS workstation: it creates PosCore's extension environment with the workstation's
// OpsContext, loads SimphonyExtension from its DLL (through the DLL's factory) and presses its LaunchMiveZo button.
using System;
using System.Collections;
using System.IO;
using Elmetor.Ops;
using Elmetor.Ops.Extensibility;
using Elmetor.PosCore.Extensibility;

namespace SimphonyExtensionHost
{
    public static class Program
    {
        /// <summary>Usage: SimphonyExtensionHost.exe [open check number]  (no number: no check is open)</summary>
        public static int Main(string[] args)
        {
            var ops = new OpsContext { CheckNumber = args.Length > 0 ? int.Parse(args[0]) : (int?)null };
            string extension = Path.Combine(FindRoot(), "bin", "MiveZo", "SimphonyExtension.dll");

            var environment = ExecutionEnvironment.Create("SimphonyExtension", new Hashtable { { OpsExtensibilityApplication.OpsContextKey, ops } });
            if (!environment.LoadManagedAssemblyFromFile(extension))
            {
                Console.Error.WriteLine("No extension factory in " + extension);
                return 1;
            }
            environment.ExecuteManagedAssemblyCode(null, extension, "LaunchMiveZo", null);

            Console.WriteLine("Open check: " + (ops.CheckNumber?.ToString() ?? "none"));
            foreach (var command in ops.Commands)
                Console.WriteLine("OPS command: " + command.Type + " check " + command.Number);
            Console.WriteLine("MiveZo WebPortal launched. Press Enter to end.");
            Console.ReadLine();
            return 0;
        }

        static string FindRoot()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "MiveZo.sln")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir ?? throw new InvalidOperationException("MiveZo.sln not found above " + AppDomain.CurrentDomain.BaseDirectory);
        }
    }
}
