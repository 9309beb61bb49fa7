using System;
using System.Diagnostics;
using System.IO.Pipes;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using MiveZo.ButtonLauncher.Forms;
using MiveZo.Core;
using MiveZo.Buttons;
using NLog;

namespace MiveZo.ButtonLauncher
{
	/// <summary>
	/// Single-instance hidden launcher: owns the buttons, the launch pipe server and shutdown of
	/// the WebPortal.
	/// </summary>
	public class Program
	{
		#region Variables

		// Instantiate the logging

		private static Logger Log;

		// Instantiate the Hidden form - This allows creation of shared controls

		public static Forms.frmHidden _frmHidden = null;

		// Instantiate the Button Manager

		private static ButtonManagerClass ButtonManager = new ButtonManagerClass();

		// Use Mutex to ensure single running instance

		private const string LAUNCHER_MUTEX = "{1A51D5C8-8807-49A9-9BF0-FE63FF2D08AC}";
		private const string LAUNCHER_PIPENAME = "{46143E5A-F1D4-4214-9744-151CE7184D9C}";
		private static bool _firstApplicationInstance;
		private static Mutex _mutexApplication;
		private static NamedPipeServerStream _namedPipeServerStream;
		private static readonly object _namedPipeServerThreadLock = new object();

		#endregion Variables

		/// <summary>
		/// Shutdown order matters: buttons first, then the WebPortal, then Application.Exit; each
		/// step's failure is logged so later steps still run.
		/// </summary>
		public static void ApplicationExitHandler(object sender, EventArgs e)
		{
			Log.Debug("Received exit program request");

			// Stop buttons first since they are dependent on the webportal and service

			try
			{
				StopX();
			}
			catch (Exception exception)
			{
				Log.Info($"Exception while closing program - {exception}");
			}

				// Stop the WebPortal second since it is dependent on service

			try
			{
				Log.Info("Closing WebPortal");
				Utilities.StopWebPortal();
			}
			catch (Exception exception)
			{
				Log.Info($"Exception while closing program - {exception}");
			}
			finally
			{
				// Lastly Close the application program, to finish off the extra threads

				Log.Info("Closing Program");
				Application.Exit();
			}

		}

		[STAThread]
		private static void Main(string[] args)
		{
			Log = Logging.InitLogging(Logging.APP_MODULE.LAUNCHER);

			// Only allow one instance of the program

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			// If this is the first instance, handle start up, otherwise exit quietly.

			if (IsApplicationFirstInstance())
			{
				// Subscribe to the Exit event so we stop the buttons and the WebPortal

				Application.ApplicationExit += ApplicationExitHandler;

				// Create the named pipe server to listen

				NamedPipeServerCreateServer();

				// Create the hidden form which is used to initialize the buttons i.e. hiding from view

				_frmHidden = new Forms.frmHidden();
				Application.Run(_frmHidden);
			}
		}

		/// <summary>
		/// Called from the hidden form's Shown handler, so buttons are created on the UI thread
		/// after the message loop starts.
		/// </summary>
		public static void StartX()
		{
			Utilities.VerifyCodeIntegrity();

			Log.Debug("Initializing ButtomManager Buttons");

			// Init the buttons

			ButtonManagerClass.InitAllButtons();

			Log.Debug("Button Launcher Initialization Done");
		}

		/// <summary>
		/// Buttons were created on the hidden form's thread, so they are freed there too.
		/// </summary>
		public static void StopX()
		{
			// Run on hidden form UI thread

			Utilities.UIThread(_frmHidden, new Action(delegate
			{
				Log.Debug("Freeing ButtomManager Buttons");
				ButtonManagerClass.FreeAllButtons();
			}));
		}

		private static bool IsApplicationFirstInstance()
		{
			if (_mutexApplication == null)
			{
				// The mutex is kept in a static field for the process lifetime so the name stays
				// held; a second instance sees createdNew false and exits.
				_mutexApplication = new Mutex(true, LAUNCHER_MUTEX, out _firstApplicationInstance);
			}

			return _firstApplicationInstance;
		}

		/// <summary>
		/// Client side of the launch pipe; a connect timeout of 3000 ms or any write error is
		/// silently ignored.
		/// </summary>
		private static void NamedPipeClientSendOptions(string[] args)
		{
			try
			{
				using (NamedPipeClientStream namedPipeClientStream = new NamedPipeClientStream(
					".",
					LAUNCHER_PIPENAME,
					PipeDirection.Out))
				{
					namedPipeClientStream.Connect(3000);

					XmlSerializer xmlSerializer = new XmlSerializer(typeof(string[]));
					xmlSerializer.Serialize(namedPipeClientStream, args);
				}
			}
			catch (Exception)
			{
			}
		}

		private static void NamedPipeServerConnectionCallback(IAsyncResult iAsyncResult)
		{
			try
			{
				// Throws ObjectDisposedException once the pipe is disposed on shutdown, which ends
				// the accept loop without creating a new server.
				_namedPipeServerStream.EndWaitForConnection(iAsyncResult);

				// Lock to prevent processing of more than one request at a time

				lock (_namedPipeServerThreadLock)
				{
					// Deserialize the string array from the named pipe

					XmlSerializer xmlSerializer = new XmlSerializer(typeof(string[]));
					// A missing or malformed payload throws here and is swallowed; the finally
					// still disposes the stream and a fresh server is created.
					string[] strings = (string[]) xmlSerializer.Deserialize(_namedPipeServerStream);

					// Launch portal command

					if (strings[0] != null && strings[0].Equals("--Launch=1"))
					{
						// Launch on UI thread

						Log.Debug("Launching MiveZo WebPortal");
						// The callback runs on a thread-pool thread, so the portal start is
						// marshalled to the hidden form's UI thread.
						Utilities.UIThread(_frmHidden, new Action(delegate { Utilities.StartWebPortal(true); }));
					}

				}
			}
			catch (ObjectDisposedException)
			{
				// Pipe disposed on shutdown and closing, exit gracefully
				return;
			}
			catch (Exception)
			{
			}
			finally
			{
				// 1 request per server connection, dispose
				_namedPipeServerStream.Dispose();
			}

			// Create another server connection

			NamedPipeServerCreateServer();
		}

		/// <summary>
		/// Each server instance accepts exactly one client; the callback disposes it and calls back
		/// here to listen again.
		/// </summary>
		private static void NamedPipeServerCreateServer()
		{
			// Create the named pipes security settings

			SecurityIdentifier localServiceSid = new SecurityIdentifier(WellKnownSidType.NetworkServiceSid, null);

			// Everyone
			SecurityIdentifier everyoneSid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);

			// Deny rules are evaluated before allow rules, so Network Service stays blocked
			// despite the Everyone grant.
			PipeSecurity pipeSecurity = new PipeSecurity();

			// Deny read/write access to the network service

			PipeAccessRule pipeAccessRule =
				new PipeAccessRule(localServiceSid,
					PipeAccessRights.ReadWrite,
					AccessControlType.Deny);

			pipeSecurity.AddAccessRule(pipeAccessRule);

			// Grant world everyone read/write access to the pipe - allow launch requests to be sent

			pipeAccessRule = new PipeAccessRule(everyoneSid, PipeAccessRights.ReadWrite, AccessControlType.Allow);
			pipeSecurity.AddAccessRule(pipeAccessRule);

			// Allow full control to the current owner

			SecurityIdentifier windowsOwnerSid = Environment.OSVersion.Platform == PlatformID.Win32NT ? WindowsIdentity.GetCurrent().Owner : null;
			// Owner can be null for some tokens; then the pipe gets only the Deny and Everyone
			// rules.
			if (windowsOwnerSid != null)
			{
				pipeAccessRule = new PipeAccessRule(windowsOwnerSid, PipeAccessRights.FullControl,
					AccessControlType.Allow);
				pipeSecurity.AddAccessRule(pipeAccessRule);
			}

			// Create a named pipe server - max 1 connections so a 2nd request will fail

			_namedPipeServerStream = new NamedPipeServerStream(
				LAUNCHER_PIPENAME,
				PipeDirection.In,
				1,
				PipeTransmissionMode.Byte,
				PipeOptions.Asynchronous,
				0,
				0,
				Environment.OSVersion.Platform == PlatformID.Win32NT ? pipeSecurity : null);

			// Wait for a connection

			_namedPipeServerStream.BeginWaitForConnection(NamedPipeServerConnectionCallback, _namedPipeServerStream);
		}
	}
}
