/*
 * Gives the host a button and, on certain events, finds a nested child window of the top-level
 * form to host it. InitPosButton must run first so that the host's event mask covers bits 1, 2, 4
 * and 8. On a qualifying event the search goes from the root form to its visible "TWallPaper"
 * children, then their "TPanel" children, then the first "TWallPaper" inside. The host's button
 * parent is set only while it is still zero, so later events leave an existing parent unchanged.
 */
using MiveZo.Buttons;
using Microsoft.Win32;
using System;
using System.Runtime.InteropServices;

namespace MiveZo.Buttons
{
    public class FocusButton : IPosButton
    {
        public string Name
        {
            get
            {
                return "FOCUS";
            }
        }

        public string PosProgram
        {
            get
            {
                return "Focus.exe";
            }
        }

        public int ButtonX
        {
            get
            {
                return -60;
            }
        }

        public int ButtonY
        {
            get
            {
                return 8;
            }
        }

        /// <summary>
        /// 15u sets bits 1, 2, 4 and 8, which are the four bits tested in ButtonEventNotification.
        /// </summary>
        private uint PosEventMask
        {
            get
            {
                return 15u;
            }
        }

        public void InitPosButton(IButtonHost Host)
        {
            Host.ButtonEventMask = PosEventMask;
        }

        public void ButtonEventNotification(uint EventMask, IButtonHost Host, HandleRef hWndParent)
        {
            API.GetWindowName(hWndParent.Handle);
            API.GetClassName(hWndParent.Handle);
            // Bits 1 and 2 take priority. For example, mask 5 has bit 1 set, so the method returns
            // even though bit 4 is also set.
            if ((EventMask & 1u) != 0 || (EventMask & 2u) != 0)
            {
                return;
            }

            if ((EventMask & 8u) != 0 || (EventMask & 4u) != 0)
            {
                // Starting from the root ancestor means the search begins at the top-level form,
                // whichever child hWndParent is.
                HandleRef hWnd = new HandleRef(this, API.GetAncestor(hWndParent.Handle, API.GetAncestorFlags.GetRoot));
                if (API.GetClassName(hWnd.Handle) == "TOrderEntryForm")
                {

                    HandleRef hwndChildAfter;
                    // Passing the previous child back to FindWindowExA steps through the direct
                    // children in order. Starting at zero gets the first child, and a zero result
                    // ends the loop.
                    for (hwndChildAfter = new HandleRef(this, IntPtr.Zero); (hwndChildAfter = new HandleRef(this, API.FindWindowExA(hWnd.Handle, hwndChildAfter.Handle, null, null))).Handle != IntPtr.Zero; )
                    {
                        // Hidden wallpapers are skipped, so only the visible one is searched.
                        if (!(API.GetClassName(hwndChildAfter.Handle) == "TWallPaper") || !API.IsWindowVisible(hwndChildAfter.Handle))
                        {
                            continue;
                        }

                        HandleRef hwndChildAfter2;
                        for (hwndChildAfter2 = new HandleRef(this, IntPtr.Zero); (hwndChildAfter2 = new HandleRef(this, API.FindWindowExA(hwndChildAfter.Handle, hwndChildAfter2.Handle, null, null))).Handle != IntPtr.Zero; )
                        {
                            if (!(API.GetClassName(hwndChildAfter2.Handle) == "TPanel"))
                            {
                                continue;
                            }

                            HandleRef hwndChildAfter3;
                            for (hwndChildAfter3 = new HandleRef(this, IntPtr.Zero); (hwndChildAfter3 = new HandleRef(this, API.FindWindowExA(hwndChildAfter2.Handle, hwndChildAfter3.Handle, null, null))).Handle != IntPtr.Zero; )
                            {
                                if (API.GetClassName(hwndChildAfter3.Handle) == "TWallPaper")
                                {
                                    if (Host.GetButtonParent().Handle == IntPtr.Zero)
                                    {
                                        Host.SetButtonParent(hwndChildAfter3);
                                        Host.EnableButton(bEnable: true);
                                    }
                                    // Returns at the first inner "TWallPaper" found, even when a
                                    // parent already exists.
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
