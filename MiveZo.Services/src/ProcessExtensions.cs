/*
 * Lets code running as LocalSystem launch a program on the logged-on user's desktop.
 * GetActiveUserSession picks a session id. GetSessionUserToken turns that session's user token
 * into a primary token. StartProcessAsCurrentUser builds the user's environment block and passes
 * token, environment and desktop to CreateProcessAsUser. The class keeps no state between calls;
 * each handle and block is released inside the call that obtained it.
 */
using System;
using System.Runtime.InteropServices;

namespace MiveZo
{
    /// <summary>
    /// Starts a program from the LocalSystem service in the active user's session, as that user
    /// (WTS session list, the session's user token, CreateProcessAsUser). Windows only.
    /// </summary>
    public static class ProcessExtensions
    {
        /// <summary>
        /// Win32 value meaning "no session"; WTSGetActiveConsoleSessionId also returns it when no
        /// session is attached to the console.
        /// </summary>
        private const uint INVALID_SESSION_ID = 0xFFFFFFFF;
        /// <summary>
        /// A zero server handle makes the WTS calls work on the local machine.
        /// </summary>
        private static readonly IntPtr WTS_CURRENT_SERVER_HANDLE = IntPtr.Zero;

        /// <summary>
        /// CREATE_UNICODE_ENVIRONMENT is required because CreateEnvironmentBlock builds a Unicode
        /// block.
        /// </summary>
        private const int CREATE_UNICODE_ENVIRONMENT = 0x00000400;
        private const int CREATE_NO_WINDOW = 0x08000000;
        private const int CREATE_NEW_CONSOLE = 0x00000010;
        private const int SW_HIDE = 0;
        private const int SW_SHOW = 5;
        private const int STARTF_USESHOWWINDOW = 0x00000001;
        /// <summary>
        /// TokenPrimary makes DuplicateTokenEx produce the kind of token CreateProcessAsUser
        /// accepts.
        /// </summary>
        private const int TOKEN_ALL_ACCESS = 0x000F01FF;
        private const int SecurityImpersonation = 2;
        private const int TokenPrimary = 1;
        private const int WTSActive = 0;

        /// <summary>
        /// The fields follow the native STARTUPINFOW layout in order and type, so the struct can be
        /// passed by reference unchanged.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct STARTUPINFO
        {
            public int cb;
            public string lpReserved;
            public string lpDesktop;
            public string lpTitle;
            public uint dwX, dwY, dwXSize, dwYSize, dwXCountChars, dwYCountChars, dwFillAttribute;
            public int dwFlags;
            public short wShowWindow;
            public short cbReserved2;
            public IntPtr lpReserved2, hStdInput, hStdOutput, hStdError;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct PROCESS_INFORMATION
        {
            public IntPtr hProcess;
            public IntPtr hThread;
            public uint dwProcessId;
            public uint dwThreadId;
        }

        /// <summary>
        /// This is one element of the array WTSEnumerateSessions returns; its marshalled size is
        /// the stride used to walk that array.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct WTS_SESSION_INFO
        {
            public uint SessionID;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pWinStationName;
            public int State;
        }

        [DllImport("kernel32.dll")]
        private static extern uint WTSGetActiveConsoleSessionId();

        [DllImport("wtsapi32.dll", SetLastError = true)]
        private static extern int WTSEnumerateSessions(IntPtr hServer, int Reserved, int Version, ref IntPtr ppSessionInfo, ref int pCount);

        [DllImport("wtsapi32.dll")]
        private static extern void WTSFreeMemory(IntPtr pMemory);

        [DllImport("wtsapi32.dll", SetLastError = true)]
        private static extern bool WTSQueryUserToken(uint SessionId, ref IntPtr phToken);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool DuplicateTokenEx(IntPtr ExistingTokenHandle, int dwDesiredAccess, IntPtr lpThreadAttributes,
            int ImpersonationLevel, int TokenType, ref IntPtr DuplicateTokenHandle);

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool CreateProcessAsUser(IntPtr hToken, string lpApplicationName, string lpCommandLine, IntPtr lpProcessAttributes,
            IntPtr lpThreadAttributes, bool bInheritHandle, int dwCreationFlags, IntPtr lpEnvironment, string lpCurrentDirectory,
            ref STARTUPINFO lpStartupInfo, out PROCESS_INFORMATION lpProcessInformation);

        [DllImport("userenv.dll", SetLastError = true)]
        private static extern bool CreateEnvironmentBlock(ref IntPtr lpEnvironment, IntPtr hToken, bool bInherit);

        [DllImport("userenv.dll", SetLastError = true)]
        private static extern bool DestroyEnvironmentBlock(IntPtr lpEnvironment);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hSnapshot);

        /// <summary>
        /// The session of the logged-on user: the active session of the session list, else the
        /// console session; 0xFFFFFFFF when there is none.
        /// </summary>
        public static uint GetActiveUserSession()
        {
            uint activeSessionId = INVALID_SESSION_ID;
            IntPtr pSessionInfo = IntPtr.Zero;
            int sessionCount = 0;

            // Version must be 1. A nonzero return means pSessionInfo points to sessionCount
            // structures allocated by the WTS API, which are freed after the loop.
            if (WTSEnumerateSessions(WTS_CURRENT_SERVER_HANDLE, 0, 1, ref pSessionInfo, ref sessionCount) != 0)
            {
                // The stride is 24 bytes in a 64-bit process (4-byte id, padding, 8-byte pointer,
                // 4-byte state, padding) and 12 bytes in a 32-bit one; with three sessions the
                // reads start at offsets 0, 24 and 48.
                int arrayElementSize = Marshal.SizeOf(typeof(WTS_SESSION_INFO));
                IntPtr current = pSessionInfo;

                for (int i = 0; i < sessionCount; i++)
                {
                    var si = (WTS_SESSION_INFO)Marshal.PtrToStructure(current, typeof(WTS_SESSION_INFO));
                    current += arrayElementSize;

                    // Each active session overwrites the result, so when several are active the
                    // last one listed is returned.
                    if (si.State == WTSActive)
                    {
                        activeSessionId = si.SessionID;
                    }
                }

                WTSFreeMemory(pSessionInfo);
            }

            // No active session in the list: fall back to the session attached to the console
            if (activeSessionId == INVALID_SESSION_ID)
            {
                activeSessionId = WTSGetActiveConsoleSessionId();
            }

            return activeSessionId;
        }

        /// <summary>
        /// Starts appPath as the user of the active session, with that user's environment. Throws
        /// when there is no user token or the process cannot be created.
        /// </summary>
        public static bool StartProcessAsCurrentUser(string appPath, string cmdLine = null, string workDir = null, bool visible = true)
        {
            IntPtr hUserToken = IntPtr.Zero;
            IntPtr pEnv = IntPtr.Zero;
            var startInfo = new STARTUPINFO();
            var procInfo = new PROCESS_INFORMATION();

            // CreateProcessAsUser reads cb to learn the size of the structure it was given.
            startInfo.cb = Marshal.SizeOf(typeof(STARTUPINFO));

            try
            {
                // The token comes first because both CreateEnvironmentBlock and
                // CreateProcessAsUser need it.
                if (!GetSessionUserToken(ref hUserToken))
                {
                    throw new Exception("StartProcessAsCurrentUser: GetSessionUserToken failed.");
                }

                // With visible true the flags are 0x400 | 0x10 = 0x410 (new console); with false
                // they are 0x400 | 0x08000000 = 0x08000400 (no window).
                int dwCreationFlags = CREATE_UNICODE_ENVIRONMENT | (visible ? CREATE_NEW_CONSOLE : CREATE_NO_WINDOW);
                startInfo.wShowWindow = (short)(visible ? SW_SHOW : SW_HIDE);
                startInfo.dwFlags = STARTF_USESHOWWINDOW;
                // Names the interactive window station and its default desktop, so the new window
                // appears on the user's screen.
                startInfo.lpDesktop = "winsta0\\default";

                // With bInherit false the block is built from the user's profile only, without
                // this LocalSystem process's variables.
                if (!CreateEnvironmentBlock(ref pEnv, hUserToken, false))
                {
                    throw new Exception("StartProcessAsCurrentUser: CreateEnvironmentBlock failed.");
                }

                if (!CreateProcessAsUser(hUserToken, appPath, cmdLine, IntPtr.Zero, IntPtr.Zero, false, dwCreationFlags, pEnv,
                    workDir, ref startInfo, out procInfo))
                {
                    // The error code is available because the import sets SetLastError = true.
                    throw new Exception("StartProcessAsCurrentUser: CreateProcessAsUser failed. Error Code " + Marshal.GetLastWin32Error());
                }
            }
            finally
            {
                // Runs after success and after each throw. Closing the new process's thread and
                // process handles leaves the process running, but the caller keeps no handle to
                // it.
                CloseHandle(hUserToken);
                if (pEnv != IntPtr.Zero)
                {
                    DestroyEnvironmentBlock(pEnv);
                }
                CloseHandle(procInfo.hThread);
                CloseHandle(procInfo.hProcess);
            }

            // Reached only when the process was created, so failure always surfaces as an
            // exception and never as false.
            return true;
        }

        // Primary token of the active session's user, as CreateProcessAsUser needs it
        private static bool GetSessionUserToken(ref IntPtr phUserToken)
        {
            bool bResult = false;
            IntPtr hImpersonationToken = IntPtr.Zero;
            // This may be the console session when the session list had no active entry.
            uint activeSessionId = GetActiveUserSession();

            // The && skips the token query when no session was found; WTSQueryUserToken succeeds
            // only for a caller holding the TCB privilege, as LocalSystem does.
            if (activeSessionId != INVALID_SESSION_ID && WTSQueryUserToken(activeSessionId, ref hImpersonationToken))
            {
                // Duplicates the queried token as a primary token with full access, written
                // straight into the caller's handle.
                bResult = DuplicateTokenEx(hImpersonationToken, TOKEN_ALL_ACCESS, IntPtr.Zero, SecurityImpersonation, TokenPrimary, ref phUserToken);
                // The duplicate is a separate handle, so the queried token can be closed here.
                CloseHandle(hImpersonationToken);
            }

            return bResult;
        }
    }
}
