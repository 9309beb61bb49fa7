/*
 * Connects one IPosButton plugin to one POS process. It owns the small launch form, tracks the
 * window the form is parented to, and hooks window events of that process. Causes 1 (running), 2
 * (exiting), 4 (show), 8 (foreground) and 16 (move/size) pass through ProcessButtonNotify, which
 * filters them by ButtonEventMask and queues the work on the hidden form's UI thread. Most form
 * and Win32 work goes through Utilities.UIThread, so it runs on that one thread.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MiveZo.ButtonLauncher;
using MiveZo.ButtonLauncher.Forms;
using MiveZo.Core;
using NLog;
using static Microsoft.Win32.API;

namespace MiveZo.Buttons;

public class HostInterface : IButtonHost
{
	private static readonly Logger Log = LogManager.GetCurrentClassLogger();

	private IPosButton PosButton;

	private HandleRef _ButtonParent;

	private frmMiveZo ButtonForm;

	public int PosAppPid;

	private HandleRef EcWinHook;

	/// <summary>
	/// Kept in a field so the delegate handed to native code stays alive while the hook is active.
	/// </summary>
	private WinEventProc EcWinEventProc;

	public void Init(IPosButton Button)
	{
		PosButton = Button;
		Log.Debug("Creating MiveZo launch button");
		ProcessButtonNotify(1u, IntPtr.Zero);
	}

	public void Close()
	{
		ProcessButtonNotify(2u, IntPtr.Zero);
		// Queued after the termination notice above, so that it still reaches PosButton.
		Utilities.UIThread(Program._frmHidden, delegate
		{
			if (ButtonForm != null && !ButtonForm.IsDisposed)
			{
				ButtonForm.CloseButton();
			}
			if (PosButton != null)
			{
				Log.Debug("Closed MiveZo launch button " + PosButton.Name);
				PosButton = null;
			}
		});
	}

	public bool ButtonVisible
	{
		get
		{
			if (ButtonForm == null)
			{
				return false;
			}
			return ButtonForm.Visible;
		}
	}

	/// <summary>
	/// Bit set of the causes the plugin wants. ProcessButtonNotify drops any cause whose bit is
	/// clear, including the cause 1 sent by Init.
	/// </summary>
	public uint ButtonEventMask { get; set; }

	public void SetButtonEventMask(uint Mask)
	{
		ButtonEventMask |= Mask;
	}

	public void ClearButtonEventMask(uint Mask)
	{
		ButtonEventMask &= ~Mask;
	}

	public void ProcessButtonNotify(uint EventCause, IntPtr Handle)
	{
		// Causes are single bits, so the masked value is either 0 or the cause itself. For
		// example, cause 4 with mask 0x1D gives 4, while with mask 0x19 it gives 0.
		uint MaskEventCause = EventCause & ButtonEventMask;
		HandleRef hRef = new HandleRef(this, Handle);
		if (MaskEventCause == 0)
		{
			return;
		}
		
		// Queue to Window's UI Message Loop to show and hide UI Window
		Utilities.UIThread(Program._frmHidden, delegate
		{
			switch (MaskEventCause)
			{
				case 1u:
					ButtonForm = new frmMiveZo();
					// Showing then hiding creates the form's window while leaving it hidden.
					ButtonForm.Visible = true;
					ButtonForm.Visible = false;
					Log.Debug($"POS Program Running [pid = 0x{PosAppPid:X}]");
					// A fresh start clears any parent left from before, so the plugin is told with
					// an empty parent.
					if (_ButtonParent.Handle != IntPtr.Zero)
					{
						Log.Debug($"hWndParent (0x{_ButtonParent.Handle:X}) removed from button");
						_ButtonParent = new HandleRef();
					}
					PosButton.ButtonEventNotification(MaskEventCause, this, _ButtonParent);
					HookToPOS(PosAppPid);
					break;
				case 2u:
					// PosAppPid is zeroed below, so a repeated exit cause does nothing.
					if (PosAppPid != 0)
					{
						Log.Debug($"POS Program Exiting [pid = 0x{PosAppPid:X}]");
						if (_ButtonParent.Handle != IntPtr.Zero)
						{
							Log.Debug($"hWndParent (0x{_ButtonParent.Handle:X}) removed from button");
							_ButtonParent = new HandleRef(GetButtonForm(), IntPtr.Zero);
						}
						EnableButton(bEnable: false);
						if (PosButton != null)
						{
							PosButton.ButtonEventNotification(MaskEventCause, this, _ButtonParent);
						}
						PosAppPid = 0;
						UnHookToPOS();
					}
					break;
				case 4u:
					// Window events are forwarded only for the current parent window, or for any
					// window while no parent is set.
					if (hRef.Handle == _ButtonParent.Handle || _ButtonParent.Handle == IntPtr.Zero)
					{
						Log.Debug($"Show Window [hWndParent = 0x{hRef.Handle:X}]");
						PosButton.ButtonEventNotification(MaskEventCause, this, hRef);
					}
					break;
				case 8u:
					if (hRef.Handle == _ButtonParent.Handle || _ButtonParent.Handle == IntPtr.Zero)
					{
						Log.Debug($"Set Foreground [hWndParent = 0x{hRef.Handle:X}]");
						PosButton.ButtonEventNotification(MaskEventCause, this, hRef);
					}
					break;
				case 16u:
					if (hRef.Handle == _ButtonParent.Handle || _ButtonParent.Handle == IntPtr.Zero)
					{
						Log.Debug($"Move/Size Change [hWndParent = 0x{hRef.Handle:X}]");
						PosButton.ButtonEventNotification(MaskEventCause, this, hRef);
					}
					break;
			}
		});
	}

	private void HookToPOS(int pid)
	{
		uint WINEVENT_OUTOFCONTEXT = 3u;
		uint EVENT_OBJECT_LOCATIONCHANGE = 32779u;
		// Only one hook is held per interface; UnHookToPOS releases it when the POS exits.
		if (EcWinHook.Handle == IntPtr.Zero)
		{
			Log.Debug($"Enabling POS window event hooks for {PosButton.Name} ({WINEVENT_OUTOFCONTEXT} - {EVENT_OBJECT_LOCATIONCHANGE}) for pid = 0x{pid:X}");
			EcWinEventProc = HookWindowCallback;
			EcWinHook = new HandleRef(0, SetWinEventHook(WINEVENT_OUTOFCONTEXT, EVENT_OBJECT_LOCATIONCHANGE, IntPtr.Zero, EcWinEventProc, pid, 0, 0u));
		}
	}

	private void UnHookToPOS()
	{
		if (EcWinHook.Handle != IntPtr.Zero)
		{
			Log.Debug("Unhooking POS window events.");
			UnhookWinEvent(EcWinHook.Handle);
			EcWinHook = default(HandleRef);
		}
	}

	/// <summary>
	/// Turns raw window events into causes. Event 3 becomes 8 and 32770 becomes 4 for any window.
	/// Location changes become 16 only for the parent window itself, and not for object ids -8 or
	/// -9.
	/// </summary>
	private void HookWindowCallback(IntPtr hwinEventHook, uint iEvent, IntPtr hWnd, int idObject, int idChild, int dwEventTread, int dwmsEventTime)
	{
		if (iEvent == 3)
		{
			ProcessButtonNotify(8u, hWnd);
		}
		else if (iEvent == 32770)
		{
			ProcessButtonNotify(4u, hWnd);
		}
		else if (iEvent == 32779 && hWnd != IntPtr.Zero && idObject != -8 && idObject != -9 && hWnd == _ButtonParent.Handle)
		{
			ProcessButtonNotify(16u, hWnd);
		}
	}

	public HandleRef GetButtonParent()
	{
		return _ButtonParent;
	}

	public object GetButtonForm()
	{
		return ButtonForm;
	}

	/// <summary>
	/// The first non-zero parent sticks, and the form is made a child window of it; a different
	/// parent later is only logged. A zero handle detaches the form and clears both child and popup
	/// styles. Errors while queuing are swallowed.
	/// </summary>
	public void SetButtonParent(HandleRef Parent)
	{
		try
		{
			Utilities.UIThread(Program._frmHidden, delegate
			{
				if (Parent.Handle != IntPtr.Zero)
				{
					if (_ButtonParent.Handle == IntPtr.Zero)
					{
						_ButtonParent = Parent;
						Log.Debug($"Setting Button Parent Owner (0x{_ButtonParent.Handle:X}) for Button (hWnd = 0x{ButtonForm.Handle:X})");
						SetWindowLong(new HandleRef(ButtonForm, ButtonForm.Handle), GWL_STYLE, GetWindowLong(ButtonForm.Handle, GWL_STYLE) & ~WS_POPUP | WS_CHILD);
						SetParent(ButtonForm.Handle, _ButtonParent.Handle);
					}
					else if (Parent.Handle != _ButtonParent.Handle)
					{
						Log.Debug($"Not Setting Button Parent Owner (0x{Parent.Handle:X}) when parent already set to (0x{_ButtonParent.Handle:X}) for Button (hWnd = 0x{ButtonForm.Handle:X})");
					}
				}
				else if (_ButtonParent.Handle != IntPtr.Zero)
				{
					Log.Debug($"Removing Button Parent Owner (0x{_ButtonParent.Handle:X}) for Button (hWnd = 0x{ButtonForm.Handle:X})");
					SetParent(ButtonForm.Handle, IntPtr.Zero);
					_ButtonParent = new HandleRef(ButtonForm, IntPtr.Zero);
					SetWindowLong(new HandleRef(ButtonForm, ButtonForm.Handle), GWL_STYLE, GetWindowLong(ButtonForm.Handle, GWL_STYLE) & ~(WS_CHILD | WS_POPUP));
				}
			});
		}
		catch
		{
		}
	}

	public Rectangle GetWindowRectangle(IntPtr hWnd)
	{
		RECT lpRect;
		// A failed call yields an empty rectangle. Otherwise edges become a size, e.g. Left 100
		// and Right 300 give width 200.
		return (!GetWindowRect(hWnd, out lpRect)) ? new Rectangle(0, 0, 0, 0) : new Rectangle(lpRect.Left, lpRect.Top, lpRect.Right - lpRect.Left, lpRect.Bottom - lpRect.Top);
	}

	/// <summary>
	/// Enabling does nothing while no parent is set; disabling always hides the form. Exceptions
	/// inside are swallowed.
	/// </summary>
	public void EnableButton(bool bEnable)
	{
		Utilities.UIThread(Program._frmHidden, delegate
		{
			bool UseWorkingArea = false;
			int num = 0;
			int num2 = 0;
			try
			{
				if (bEnable)
				{
					if (_ButtonParent.Handle != IntPtr.Zero)
					{
						Rectangle rectangle = GetWindowRectangle(ButtonForm.Handle);
						// UseWorkingArea is always false, so the screen bounds are replaced by the
						// parent's window rectangle and the button's position is made relative to
						// the parent's top-left.
						Rectangle bounds = Screen.FromHandle(_ButtonParent.Handle).Bounds;
						if (!UseWorkingArea)
						{
							bounds = GetWindowRectangle(_ButtonParent.Handle);
							rectangle.X -= bounds.X;
							rectangle.Y -= bounds.Y;
						}
						// Negative offsets count from the far edge: parent width 800 and ButtonX
						// -50 give x = 800 - 50 + 1 = 751.
						if (PosButton.ButtonX >= 0)
						{
							num += PosButton.ButtonX;
						}
						else
						{
							num = bounds.Width + PosButton.ButtonX + 1;
						}
						if (PosButton.ButtonY >= 0)
						{
							num2 += PosButton.ButtonY;
						}
						else
						{
							num2 = bounds.Height + PosButton.ButtonY + 1;
						}
						// The form is moved and sized to 48 by 48 only when it is not already at
						// the target point.
						if (rectangle.X != num || rectangle.Y != num2)
						{
							Log.Debug($"Moving/Showing Button (hWnd = 0x{ButtonForm.Handle:X}) from [{rectangle.X}, {rectangle.Y}]  to  [{num},{num2}]");
							ButtonForm.FormBorderStyle = FormBorderStyle.None;					
							SetWindowPos(ButtonForm.Handle, new IntPtr(1), num, num2, 48, 48, 64u);
						}
						else
						{
							Log.Debug($"Showing Button (hWnd = 0x{ButtonForm.Handle:X}) @ [{rectangle.X},{rectangle.Y}]");
                        }
						SetForegroundWindow(ButtonForm.Handle);
						ButtonForm.Visible = true;
					}
				}
				else
				{
					ButtonForm.Visible = false;
				}

			}
			catch
			{
			}
		});
	}

	/// <summary>
	/// Unlike the other methods this is not queued to the UI thread, so the caller must already be
	/// on the form's thread.
	/// </summary>
	public void HideButton()
	{
		ButtonForm.Visible = false;
	}

	public void LaunchMiveZo()
	{
		Log.Debug("Starting MiveZo WebPortal");
		Utilities.UIThread(Program._frmHidden, delegate
		{
			Utilities.StartWebPortal(bNormal: true);
		});
	}
}
