using System;
using MiveZo.Core.Win32;
using static Microsoft.Win32.API;

namespace MiveZo.Core
{
    /// <summary>
    /// Clears icons left in the notification area by programs that ended without removing them: Windows drops such an
    /// icon when the mouse passes over it, so a mouse move is sent over every point of the area.
    /// </summary>
    public static class SystemTray
    {
        public static void RefreshSystemTray()
        {
            IntPtr tray = User32.FindWindowEx(IntPtr.Zero, IntPtr.Zero, "Shell_TrayWnd", null);
            IntPtr notify = User32.FindWindowEx(tray, IntPtr.Zero, "TrayNotifyWnd", null);
            IntPtr pager = User32.FindWindowEx(notify, IntPtr.Zero, "SysPager", null);
            IntPtr area = User32.FindWindowEx(pager, IntPtr.Zero, "ToolbarWindow32", null);
            if (tray == IntPtr.Zero || area == IntPtr.Zero || !User32.GetClientRect(area, out RECT rect))
            {
                return;
            }
            for (int x = 0; x < rect.Right; x += 5)
            {
                for (int y = 0; y < rect.Bottom; y += 5)
                {
                    User32.SendMessage(area, User32.WM_MOUSEMOVE, IntPtr.Zero, (IntPtr)((y << 16) + x));
                }
            }
        }
    }
}
