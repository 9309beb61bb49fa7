using System;
using System.Runtime.InteropServices;
using static Microsoft.Win32.API;

namespace MiveZo.Core.Win32
{
    /// <summary>
    /// The user32 calls SystemTray makes to find the notification area and sweep it.
    /// </summary>
    public static class User32
    {
        public const uint WM_MOUSEMOVE = 0x0200;

        [DllImport("user32.dll", EntryPoint = "FindWindowExA", CharSet = CharSet.Ansi)]
        public static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        [DllImport("user32.dll")]
        public static extern bool GetClientRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
    }
}
