// Stand-in for the Focus POS host: the process named FOCUS and the mobility folder where TOCALL_ files are answered with TORET_ files.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

namespace PosFocus
{
    public class MobilityFolder : IDisposable
    {
        const string Mobility = @"PCsoft\Mobility\";
        readonly FocusPos pos;
        readonly Process focus;
        readonly string mappedFolder, literalParent, literalPrefix;
        readonly Timer timer;

        /// <summary>
        /// Starts a process named FOCUS from focusDir and answers the calls the plug-in writes to
        /// focusDir + @"PCsoft\Mobility\". The plug-in adds that text to the folder name without a separator:
        /// with MONO_IOMAP=all it is the folder "&lt;focusDir&gt;PCsoft/Mobility/", otherwise the files land in the
        /// parent folder with names starting "&lt;folder name&gt;PCsoft\Mobility\". Both are watched.
        /// </summary>
        public MobilityFolder(FocusPos pos, string focusDir)
        {
            this.pos = pos;
            string dir = Path.GetFullPath(focusDir).TrimEnd('/');
            Directory.CreateDirectory(dir);
            mappedFolder = dir + "PCsoft/Mobility/";
            Directory.CreateDirectory(mappedFolder);
            literalParent = Path.GetDirectoryName(dir);
            literalPrefix = Path.GetFileName(dir) + Mobility;

            // The POS program: a native binary copied under the name FOCUS (tail, which ends with this process).
            string exe = Path.Combine(dir, "FOCUS");
            if (!File.Exists(exe))
            {
                Process.Start("cp", $"/usr/bin/tail \"{exe}\"").WaitForExit();
            }
            focus = Process.Start(new ProcessStartInfo(exe, $"--pid={Process.GetCurrentProcess().Id} -f /dev/null") { UseShellExecute = false });
            timer = new Timer(_ => Poll(), null, 0, 50);
        }

        public string FocusExe => focus.StartInfo.FileName;

        void Poll()
        {
            if (!Monitor.TryEnter(timer)) return;
            try
            {
                foreach (var file in Directory.GetFiles(mappedFolder, "TOCALL_*.XML"))
                    Answer(file, Path.Combine(mappedFolder, "TORET_" + Path.GetFileName(file).Substring("TOCALL_".Length)));
                foreach (var file in Directory.GetFiles(literalParent).Where(f => Path.GetFileName(f).StartsWith(literalPrefix + "TOCALL_") && f.EndsWith(".XML")))
                    Answer(file, Path.Combine(literalParent, literalPrefix + "TORET_" + Path.GetFileName(file).Substring((literalPrefix + "TOCALL_").Length)));
            }
            catch (Exception e) { Console.Error.WriteLine($"PosFocus: {e.Message}"); }
            finally { Monitor.Exit(timer); }
        }

        void Answer(string callFile, string returnFile)
        {
            XDocument call;
            try { using (var stream = File.OpenRead(callFile)) call = XDocument.Load(stream); }
            catch (Exception) { return; } // still being written: read it on the next poll
            var reply = pos.Handle(call);
            Console.WriteLine($"{call.Root.Element("method")?.Attribute("value")?.Value} -> {reply.Root.Element("retval").Attribute("value").Value}");
            // Written under another name and then renamed, so the plug-in never reads half a file.
            using (var stream = File.Create(returnFile + ".tmp")) reply.Save(stream);
            File.Delete(callFile);
            File.Delete(returnFile);
            File.Move(returnFile + ".tmp", returnFile);
        }

        public void Dispose()
        {
            timer.Dispose();
            lock (timer) { }
            try { if (!focus.HasExited) focus.Kill(); } catch (InvalidOperationException) { }
            focus.Dispose();
        }
    }
}
