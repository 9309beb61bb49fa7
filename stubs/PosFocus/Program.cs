// Stand-in for the Focus POS: starts the FOCUS process and answers the mobility-folder calls until Ctrl+C.
using System;
using System.IO;
using System.Threading;

namespace PosFocus
{
    static class Program
    {
        // PosFocus.exe [--seed seed.xml] [--dir <folder of the FOCUS process>]
        static int Main(string[] args)
        {
            string seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml");
            string dir = Path.Combine(Path.GetTempPath(), "posfocus", "Focus");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--seed") seed = args[i + 1];
                else if (args[i] == "--dir") dir = args[i + 1];
                else { Console.Error.WriteLine("usage: PosFocus.exe [--seed seed.xml] [--dir folder]"); return 2; }
            }
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            using (var folder = new MobilityFolder(new FocusPos(seed), dir))
            {
                Console.WriteLine($"Focus POS stand-in: process {folder.FocusExe}, calls answered in {dir}PCsoft\\Mobility\\ (Ctrl+C stops)");
                stop.WaitOne();
            }
            return 0;
        }
    }
}
