/*
 * Starts and stops companion executables that sit in the same folder as the running assembly.
 * LaunchApp starts one with Process and redirected output. The ShellExecute methods fill a
 * SHELLEXECUTEINFO with the "open" verb, call API.ShellExecuteEx and return its success flag.
 * ShellExecuteInstaller instead opens cmd.exe with parameters supplied by the caller. ShellExit
 * stops a process by name through Utilities.KillProcess.
 */
using Microsoft.Win32;
using static Microsoft.Win32.API;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace MiveZo.Core
{
    public class Launcher
    {
        public enum ShowWindow : ushort
        {
            SW_SHOWNORMAL = 1,
            SW_SHOWMINNOACTIVE = 7
        }

        public static void LaunchApp(string AppName)
        {
            // The path comes from the folder of the assembly holding this code, not from the
            // working directory: AppName "Updater" becomes "<that folder>\Updater.exe".
            FileInfo dllFile = new FileInfo(Assembly.GetExecutingAssembly().Location);
            var appPath = Path.Combine(dllFile.DirectoryName, $"{AppName}.exe");
            // The started process is not kept or disposed; its redirected output is read in the
            // background and discarded.
            var prc = new System.Diagnostics.Process
            {
                StartInfo = { FileName = appPath, UseShellExecute = false, RedirectStandardOutput = true }
            };
            prc.Start();
            // BeginOutputReadLine must follow Start, since asynchronous reading needs a running
            // process whose output is redirected, and redirection needs UseShellExecute set to
            // false.
            prc.BeginOutputReadLine();
        }

        public static bool ShellExecute(string AppName, int ShowState = API.SW_SHOW)
        {
            FileInfo dllFile = new FileInfo(Assembly.GetExecutingAssembly().Location);
            var appPath = Path.Combine(dllFile.DirectoryName, $"{AppName}.exe");
            SHELLEXECUTEINFO info = new SHELLEXECUTEINFO();
            // cbSize must hold the structure's marshalled size before the call, because
            // ShellExecuteEx checks this field.
            info.cbSize = Marshal.SizeOf(info);
            info.lpVerb = "open";
            info.lpFile = appPath;
            info.nShow = ShowState;
            if (!API.ShellExecuteEx(ref info))
            {
                return false;
            }
            return true;
        }

        public static bool ShellExecuteWithArgs(string AppName, string Args, int ShowState = API.SW_SHOW)
        {
            FileInfo dllFile = new FileInfo(Assembly.GetExecutingAssembly().Location);
            var appPath = Path.Combine(dllFile.DirectoryName, $"{AppName}.exe");
            SHELLEXECUTEINFO info = new SHELLEXECUTEINFO();
            info.cbSize = Marshal.SizeOf(info);
            info.lpVerb = "open";
            info.lpFile = appPath;
            info.nShow = ShowState;
            // Args reaches the started program unchanged as its command line; the executable path
            // is still resolved from the assembly folder.
            info.lpParameters = Args;
            if (!API.ShellExecuteEx(ref info))
            {
                return false;
            }
            return true;
        }

        public static bool ShellExecuteMinimized(string AppName)
        {
            return ShellExecute(AppName, 6);
        }

        public static bool ShellExecuteMaximized(string AppName)
        {
            return ShellExecute(AppName, API.SW_SHOWMAXIMIZED);
        }

        public static bool ShellExecuteInstaller(string Params)
        {

            SHELLEXECUTEINFO info = new SHELLEXECUTEINFO();
            info.cbSize = Marshal.SizeOf(info);
            info.lpVerb = "open";
            // cmd.exe is found by the shell rather than in the assembly folder, so Params must
            // carry the whole command that cmd should run.
            info.lpFile = "cmd.exe";
            info.lpParameters = Params;
            info.nShow = API.SW_SHOWMINIMIZED;
            if (!API.ShellExecuteEx(ref info))
            {
                return false;
            }
            return true;
        }

        public static void ShellExit(string AppName)
        {
            Utilities.KillProcess(AppName);
        }
    }
}
