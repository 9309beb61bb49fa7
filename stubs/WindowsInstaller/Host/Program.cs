// Stand-in for the installer host: loads a custom-action assembly, sets properties and feature states, runs one custom action, prints the outcome.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Deployment.WindowsInstaller;

namespace WindowsInstallerHost
{
    static class Program
    {
        const string Usage = "usage: WindowsInstallerHost.exe <custom-action assembly> <custom action> [NAME=value | @properties-file | --feature NAME=Local|Absent|Unknown]...";

        static int Main(string[] args)
        {
            if (args.Length < 2) { Console.Error.WriteLine(Usage); return 2; }
            var properties = new Dictionary<string, string>();
            var features = new Dictionary<string, InstallState>();
            for (int i = 2; i < args.Length; i++)
            {
                if (args[i] == "--feature" && i + 1 < args.Length)
                {
                    var f = args[++i].Split(new[] { '=' }, 2);
                    features[f[0]] = f.Length > 1 ? (InstallState)Enum.Parse(typeof(InstallState), f[1], true) : InstallState.Unknown;
                }
                else if (args[i].StartsWith("@"))
                    foreach (var line in File.ReadAllLines(args[i].Substring(1)).Where(l => l.Contains("=") && !l.TrimStart().StartsWith("#")))
                        Set(properties, line);
                else if (args[i].Contains("="))
                    Set(properties, args[i]);
                else { Console.Error.WriteLine(Usage); return 2; }
            }

            // The action is found by reflection as a public static method with this name and
            // CustomActionAttribute, then run in this process on a Session over plain
            // dictionaries. The real Windows Installer runs custom actions in its own
            // custom-action server process, against a live installer session.
            var action = Assembly.LoadFrom(args[0]).GetTypes()
                .SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static))
                .FirstOrDefault(m => m.Name == args[1] && m.GetCustomAttribute<CustomActionAttribute>() != null);
            if (action == null) { Console.Error.WriteLine($"no custom action {args[1]} in {args[0]}"); return 2; }

            var session = new Session(properties, features, Console.Out);
            var result = (ActionResult)action.Invoke(null, new object[] { session });

            Console.WriteLine($"Result: {result}");
            Console.WriteLine("Properties:");
            foreach (var p in properties.OrderBy(p => p.Key, StringComparer.Ordinal)) Console.WriteLine($"  {p.Key}={p.Value}");
            if (features.Count > 0)
            {
                Console.WriteLine("Features:");
                foreach (var f in features.OrderBy(f => f.Key, StringComparer.Ordinal)) Console.WriteLine($"  {f.Key}={f.Value}");
            }
            return result == ActionResult.Success ? 0 : 1;
        }

        static void Set(Dictionary<string, string> properties, string pair)
        {
            // An empty value leaves the property unset, as in the installer's property table.
            var p = pair.Split(new[] { '=' }, 2);
            if (p[1].Length > 0) properties[p[0].Trim()] = p[1];
        }
    }
}
