using Microsoft.Win32;
using System;
using System.Linq;
using System.IO;


namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// This class defines constants, complements and utilities to manage
    /// the Microsoft windows-shipped On-Screen Keyboard, osk and tabtip.
    /// </summary>
    public class OnScreenKybdHelper
    {
        public static readonly String OSK_EXE = "osk.exe";
        public static readonly String OSK = "osk";
        public static readonly String TABTIP = "tabtip";
        public static readonly String TABTIP_EXE = "tabtip.exe";

        /// <summary>
        /// Determines which On-Screen keyboard to select. If the Windows version in which
        /// we are executing is version 8.0 or greater, tabtip.exe is selected,
        /// otherwise osk.exe.
        /// </summary>
        /// <returns>
        /// returns true if we must work with "tabtip.exe"
        /// returns false if we must work with "osk.exe"
        /// </returns>
        public static bool IsWindows8OrNewer()
        {
            // Versions are compared by Version ordering, so 6.3 and 10.0 also pass. A non-NT
            // platform always returns false.
            Version version8 = new Version(6, 2, 9200, 0);

            return Environment.OSVersion.Platform == PlatformID.Win32NT
                && Environment.OSVersion.Version >= version8;
        }

        /// <summary>
        /// This function is used in the PCWs to determine whether or not we
        /// are in a 64 bit architecture, as it is used to set up the correct startup
        /// values for Keyboard Management.
        /// </summary>
        /// <returns>
        /// true if the platform is 64 bit, false otherwise
        /// </returns>
        public static bool Is64Bit()
        {
            // A platform of 64 bit will not return a null or empty
            // value for environment processor architecture
            var processorArch = Environment.GetEnvironmentVariable(
                "PROCESSOR_ARCHITECTURE",
                EnvironmentVariableTarget.Machine).ToLower();

            // The machine-level variable is read rather than the process one, so a 32-bit process
            // still sees the OS architecture. The variable must exist, since ToLower is called on
            // it directly. Any value other than "x86" counts as 64-bit.
            if (processorArch.Equals("x86"))
                return false;

            return true;
        }

        /// <summary>
        /// Applications compiled “Any CPU” can have the CLR apply the application architecture 
        /// (WOW) for either x64 or x86. To support accessing the true location of native 
        /// applications from an application that is running in WOW, use the 
        /// Environment.SpecialFolder enumeration values. Environment.GetFolderPath will 
        /// return the correct path for the architecture and process space that is calling the 
        /// method. For the .NET Framework 2.0 you would use: Environment.GetFolderPath;  
        /// For the .NET Framework 4.0 you would use: Environment.GetFolderPath.
        /// To programmatically determine whether or not the current process is in WOW, you can 
        /// use the following sample code to assist you with the appropriate action.
        /// </summary>
        /// <returns></returns>
        public static bool IsRunningAs32BitApp()
        {
            bool is32BitProcess = false;

            // IntPtr is 4 bytes only inside a 32-bit process, whatever the OS is.
            if (4 == IntPtr.Size)
                is32BitProcess = true;

            return is32BitProcess;
        }

        /// <summary>
        /// To correctly look up and return the path of osk.exe on systems older than Windows 8
        /// </summary>
        /// <param name="windir">since this function is called both for 64bit and 32bit, this is the environment variable WINDIR
        /// holding the Windows installation directory, to make the function independent of native calls
        /// and easier to unit test</param>
        /// <returns></returns>
        public static string LookUpSysKbdOlderThanWin8(string windir)
        {
            string cfgKbPath = string.Empty;

            // application running 32 bit on a 
            // 64bit platform
            if (IsRunningAs32BitApp() && Is64Bit())
            {
                // A 32-bit process on 64-bit Windows is redirected from system32 to SysWOW64. The
                // sysnative alias reaches the native system32 instead.
                cfgKbPath = Path.Combine(Path.Combine(windir, "sysnative"),
                                    OnScreenKybdHelper.OSK_EXE);
            }
            // application architecture and platform do match
            else
            {
                cfgKbPath = Path.Combine(Path.Combine(windir, "system32"),
                                    OnScreenKybdHelper.OSK_EXE);
            }

            // An empty string, never null, signals that osk.exe was not found.
            if (!File.Exists(cfgKbPath))
            {
                cfgKbPath = string.Empty;
            }

            return cfgKbPath;
        }

        /// <summary>
        /// Starts with to correctly look up and return the path of tabtip.exe on Windows 8
        /// </summary>
        /// <param name="tabtipPath">path to the 64 bit installation folder if architecture permits, else to the 32 bit folder</param>
        /// <param name="sysKbPath">receives the look-up result, empty if there is no tabtip.exe</param>
        /// <returns></returns>
        public static bool LookUpSysKbdOnWin8OrNewer(
            string tabtipPath, ref string sysKbPath)
        {
            bool foundKbd = false;
            // CommonProgramW6432 gives the 64-bit Common Files folder even to a 32-bit process.
            // COMMONPROGRAMFILES follows the bitness of the process.
            if (OnScreenKybdHelper.Is64Bit())
            {
                tabtipPath = Environment.GetEnvironmentVariable("CommonProgramW6432");
            }
            else
            {
                tabtipPath = Environment.GetEnvironmentVariable("COMMONPROGRAMFILES");
            }

            // Produces, for example, "C:\Program Files\Common Files\Microsoft
            // shared\ink\tabtip.exe".
            sysKbPath = Path.Combine(
                            Path.Combine(tabtipPath,
                            "Microsoft shared\\ink"), OnScreenKybdHelper.TABTIP_EXE);

            // A false return and an empty sysKbPath both mean tabtip.exe is absent.
            if (!File.Exists(sysKbPath))
            {
                sysKbPath = string.Empty;
            }
            else
            {
                foundKbd = true;
            }

            return foundKbd;
        }
    }
}
