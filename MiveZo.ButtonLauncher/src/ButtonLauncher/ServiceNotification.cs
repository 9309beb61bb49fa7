/*
 * Listens on a named pipe for process notifications and keeps each registered ButtonInfo's host
 * interfaces in step with them. Each connection carries an XML-serialized string array of event
 * kind, process name and process id, matched case-insensitively against the registered list.
 * "arrival" creates a host interface for the pid and "exit" deletes it. After every connection the
 * pipe is disposed and a fresh listener replaces it, so only one client is served at a time.
 * ServiceNotificationInit must run before any notification can arrive, and
 * ServiceNotificationClose ends the cycle.
 */
using System;
using System.Collections.Generic;
using System.IO.Pipes;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Xml.Serialization;
using MiveZo.Buttons;
using MiveZo.Core.Services;
using NLog;

namespace MiveZo.ButtonLauncher;

public class ServiceNotification
{
	private static readonly Logger Log = LogManager.GetCurrentClassLogger();

	private static NamedPipeServerStream _serviceNotificationPipe;

	/// <summary>
	/// Guards ButtonInfoList, which is written by Enable/Disable on caller threads and read by the
	/// pipe callback.
	/// </summary>
	private static readonly object _serviceNotificationThreadLock = new object();

	private static IAsyncResult _serviceResult = null;

	private static List<ButtonInfo> ButtonInfoList = new List<ButtonInfo>();

	private static void ServiceNotficationConnectionCallback(IAsyncResult iAsyncResult)
	{
		ButtonInfo buttonInfo = null;
		HostInterface hostInterface = null;
		int pid = 0;
		bool closed = false;
		try
		{
			_serviceNotificationPipe.EndWaitForConnection(iAsyncResult);
			lock (_serviceNotificationPipe)
			{
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(string[]));
				string[] array = (string[])xmlSerializer.Deserialize(_serviceNotificationPipe);
				// Early returns here and below still pass through the finally block, so the
				// listener is recreated.
				if (Enumerable.Count(array) < 3)
				{
					Log.Debug("Request did not have proper number of arguments");
					return;
				}
				lock (_serviceNotificationThreadLock)
				{
					foreach (ButtonInfo buttonInfo2 in ButtonInfoList)
					{
						// Both sides are lowered before the ordinal compare, so "Notepad.exe" from
						// the service matches a registration for "notepad.exe".
						if (array[1].ToLower().Equals(buttonInfo2.ProcessName.ToLower(), StringComparison.Ordinal))
						{
							buttonInfo = buttonInfo2;
							break;
						}
					}
				}
				if (buttonInfo == null)
				{
					Log.Info("ButtonManager - Received notify event for process (" + array[1] + ") for a button host that is not registered");
					return;
				}
				switch (array[0])
				{
					case "arrival":
						// A non-numeric pid throws here, lands in the general catch, and the
						// finally block still restarts the listener.
						pid = Convert.ToInt32(array[2]);
						hostInterface = buttonInfo.GetHostInterface(pid, bCreate: true);
						Log.Info($"ButtonManager - Received process arrival notification event to client registered for: {array[1]} [Pid = 0x{pid:X}]");
						break;
					case "exit":
						pid = Convert.ToInt32(array[2]);
						Log.Info($"ButtonManager - Sending process exit notification event to client registered for: {array[1]} [Pid = 0x{pid:X}]");
						hostInterface = buttonInfo.GetHostInterface(pid, bCreate: false);
						if (hostInterface != null)
						{
							buttonInfo.DeleteInterface(hostInterface);
						}
						break;
					default:
						Log.Debug("ButtonManager - Received unknown service notification event callback");
						break;
				}
			}
		}
		catch (ObjectDisposedException)
		{
			// A disposed pipe means ServiceNotificationClose ran; the flag stops the finally block
			// from starting a new listener.
			closed = true;
			return;
		}
		catch (Exception)
		{
		}
		finally
		{
			_serviceNotificationPipe.Dispose();
			if (!closed)
			{
				_serviceNotificationPipe = ServiceNotificationCreateListener();
			}
		}
	}

	private static NamedPipeServerStream ServiceNotificationCreateListener()
	{
		SecurityIdentifier sid = new SecurityIdentifier(WellKnownSidType.NetworkServiceSid, null);
		SecurityIdentifier sid2 = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
		PipeSecurity pipeSecurity = new PipeSecurity();
		PipeAccessRule rule = new PipeAccessRule(sid, PipeAccessRights.ReadWrite, AccessControlType.Deny);
		pipeSecurity.AddAccessRule(rule);
		rule = new PipeAccessRule(sid2, PipeAccessRights.ReadWrite, AccessControlType.Allow);
		pipeSecurity.AddAccessRule(rule);
		// The current identity's owner gets full control; off Windows NT no security object is
		// passed at all.
		SecurityIdentifier owner = Environment.OSVersion.Platform == PlatformID.Win32NT ? WindowsIdentity.GetCurrent().Owner : null;
		if (owner != null)
		{
			rule = new PipeAccessRule(owner, PipeAccessRights.FullControl, AccessControlType.Allow);
			pipeSecurity.AddAccessRule(rule);
		}
		// Inbound only, one instance, byte mode, asynchronous, with default buffer sizes.
		NamedPipeServerStream result = new NamedPipeServerStream(InterfaceConstants.NOTIFY_PIPENAME, PipeDirection.In, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous, 0, 0, Environment.OSVersion.Platform == PlatformID.Win32NT ? pipeSecurity : null);
		result.BeginWaitForConnection(ServiceNotficationConnectionCallback, result);
		Log.Debug("Waiting for process notification event");
		return result;
	}

	public static void ServiceNotificationInit()
	{
		_serviceNotificationPipe = ServiceNotificationCreateListener();
	}

	public static void ServiceNotificationClose()
	{
		Log.Debug("Process arrival event notification handler terminated");
		_serviceNotificationPipe.Dispose();
	}

	public static void EnableProcessNotificationEvents(ButtonInfo Info)
	{
		Log.Debug("Enabling process notification events for: " + Info.ProcessName);
		lock (_serviceNotificationThreadLock)
		{
			// Registered before the service is asked to monitor, so an arrival for this process
			// can already find its entry.
			ButtonInfoList.Add(Info);
		}
		ServiceClient.EnableProcessMonitor(Info.ProcessName);
	}

	public static void DisableProcessNotificationEvents(ButtonInfo Info)
	{
		Log.Debug("Disabling process notification events for: " + Info.ProcessName);
		// Monitoring is stopped before the entry is removed, reversing the order used in Enable.
		ServiceClient.DisableProcessMonitor(Info.ProcessName);
		lock (_serviceNotificationThreadLock)
		{
			ButtonInfoList.Remove(Info);
		}
	}
}
