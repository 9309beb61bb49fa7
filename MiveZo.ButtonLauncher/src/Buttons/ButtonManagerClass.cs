/*
 * Loads POS button plugins from the application's own folder and keeps them in a static list keyed
 * by button name. InitAllButtons starts the notification service and passes each matching DLL to
 * InitButton. InitButton loads the DLL by reflection, creates its first concrete IPosButton type
 * and turns on process notifications for it. FreeAllButtons undoes this: it closes every host
 * interface, turns notifications off per button, then closes the service.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using NLog;
using MiveZo.Core;

namespace MiveZo.Buttons;

public class ButtonManagerClass
{
	private static readonly Logger Log = LogManager.GetCurrentClassLogger();

	/// <summary>
	/// Folder of the running assembly; plugins are looked for only here.
	/// </summary>
	private static string PluginPath = new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName;

	private static ButtonInfoList ButtonList = null;

	public ButtonManagerClass()
	{
		Log.Info(("").PadBoth(CoreConstants.BANNER_WIDTH, '*'));
		Log.Info(("MiveZo POS Button Manager - Version " + 1 + "." + 2).PadBoth(CoreConstants.BANNER_WIDTH));
		Log.Info(("").PadBoth(CoreConstants.BANNER_WIDTH, '*'));
	}

	/// <summary>
	/// Returns null when the module fails verification or cannot be loaded. Otherwise it returns a
	/// ButtonInfo even if no type implements IPosButton, in which case PosButton stays null and
	/// Name stays empty.
	/// </summary>
	public static ButtonInfo InitButton(string dllname)
	{
		ButtonInfo button = new ButtonInfo();
		if (!Utilities.VerifyPluginModule(dllname))
		{
			return null;
		}
		Assembly assembly = null;
		try
		{
			assembly = Assembly.Load(AssemblyName.GetAssemblyName(dllname));
			if (assembly == null)
			{
				return null;
			}
		}
		catch (Exception ex)
		{
			Log.Warn(ex, "ButtonLoader: Failed to load POS button plugin: " + dllname + " {0} ");
			return null;
		}
		Type typeFromHandle = typeof(IPosButton);
		Type[] exportedTypes = assembly.GetExportedTypes();
		foreach (Type type in exportedTypes)
		{
			try
			{
				if (type.IsInterface || type.IsAbstract)
				{
					continue;
				}
				// Runs for the first concrete exported type only, which need not be the IPosButton
				// one, so assembly attributes are read once.
				if (button.LibraryName.Length == 0)
				{
					button.LibraryName = type.AssemblyQualifiedName;
					object[] customAttributes = assembly.GetCustomAttributes(inherit: false);
					foreach (object obj in customAttributes)
					{
						// The attribute type is matched by the text of ToString, which for these
						// attributes is the full type name.
						if (obj.ToString() == "System.Reflection.AssemblyCopyrightAttribute")
						{
							button.Copyright = ((AssemblyCopyrightAttribute)obj).Copyright;
						}
						else if (obj.ToString() == "System.Reflection.AssemblyDescriptionAttribute")
						{
							button.Description = ((AssemblyDescriptionAttribute)obj).Description;
						}
						else if (obj.ToString() == "System.Reflection.AssemblyFileVersionAttribute")
						{
							button.Version = ((AssemblyFileVersionAttribute)obj).Version;
						}
					}
				}
				// Only the first type implementing IPosButton is created. A failure in its
				// constructor or properties is logged, and the loop goes on.
				if (button.PosButton == null && type.GetInterface(typeFromHandle.FullName) != null)
				{
					button.PosButton = (IPosButton)Activator.CreateInstance(type);
					button.Name = button.PosButton.Name;
					button.ProcessName = button.PosButton.PosProgram;
					Log.Info(("").PadBoth(CoreConstants.BANNER_WIDTH, '='));
					Log.Info(("POS Button: " + button.Name + " - Version " + button.Version).PadBoth(CoreConstants.BANNER_WIDTH));
					Log.Info(button.Description.PadBoth(CoreConstants.BANNER_WIDTH));
					Log.Info(button.Copyright.PadBoth(CoreConstants.BANNER_WIDTH));
					Log.Info(("").PadBoth(CoreConstants.BANNER_WIDTH, '='));
					MiveZo.ButtonLauncher.ServiceNotification.EnableProcessNotificationEvents(button);
				}
			}
			catch (Exception ex2)
			{
				Log.Warn(ex2, "ButtonLoader: Failed to get button interfaces from DLL file: " + dllname);
			}
		}
		return button;
	}

	public static void InitAllButtons()
	{
		// Runs once. After the first call ButtonList is non-null, and FreeAllButtons empties it
		// without resetting it to null.
		if (ButtonList != null)
		{
			return;
		}
		MiveZo.ButtonLauncher.ServiceNotification.ServiceNotificationInit();
		ButtonList = new ButtonInfoList();
		if (Directory.Exists(PluginPath))
		{
			string[] files = Directory.GetFiles(PluginPath, "plugin.button.*.dll");
			foreach (string path in files)
			{
				try
				{
					if (!Utilities.CheckPluginDontLoad(path))
					{
						ButtonInfo buttonInfo = InitButton(path);
						if (buttonInfo != null)
						{
							// A second plugin reporting the same Name makes Add throw, and the
							// empty catch drops that plugin.
							ButtonList.Add(buttonInfo.Name, buttonInfo);
						}
					}
				}
				catch
				{
				}
			}
		}
	}

	public static void FreeAllButtons()
	{
		// Needs InitAllButtons to have run first, since ButtonList starts null.
		while (ButtonList.Count > 0)
		{
			string key = ButtonList.ElementAt(0).Key;
			ButtonInfo value = ButtonList.ElementAt(0).Value;
			while (value.Interfaces.Count > 0)
			{
				HostInterface host = value.Interfaces.ElementAt(0);
				value.DeleteInterface(host);
			}
			MiveZo.ButtonLauncher.ServiceNotification.DisableProcessNotificationEvents(value);
			ButtonList.Remove(key);
		}
		MiveZo.ButtonLauncher.ServiceNotification.ServiceNotificationClose();
	}
}
