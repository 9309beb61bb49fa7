/*
 * Holds what one loaded button plugin reports about itself, plus one HostInterface per POS process
 * id. GetHostInterface finds or creates the entry for a pid, and DeleteInterface closes and drops
 * it.
 */
using System.Collections.Generic;
namespace MiveZo.Buttons;

public class ButtonInfo
{
	public string Name;

	public string ProcessName;

	public string LibraryName;

	public string Description;

	public string Version;

	public string Copyright;

	public IPosButton PosButton;

	public HostInterfaces Interfaces;

	public ButtonInfo()
	{
		Name = "";
		ProcessName = "";
		LibraryName = "";
		Description = "";
		Version = "";
		Copyright = "";
		PosButton = null;
		Interfaces = new HostInterfaces();
	}

	/// <summary>
	/// Needs PosButton set. A new entry is added to Interfaces before the plugin's InitPosButton
	/// runs, and only then does Init run.
	/// </summary>
	public HostInterface GetHostInterface(int ProcessID, bool bCreate)
	{
		HostInterface result;
		foreach (HostInterface @interface in Interfaces)
		{
			if (@interface.PosAppPid == ProcessID)
			{
				return @interface;
			}
		}
		if (!bCreate)
		{
			return null;
		}
		result = new HostInterface();
		result.PosAppPid = ProcessID;
		Interfaces.Add(result);
		PosButton.InitPosButton(result);
		result.Init(PosButton);
		return result;
	}

	public void DeleteInterface(HostInterface host)
	{
		host.Close();
		Interfaces.Remove(host);
	}
}

public class ButtonInfoList : Dictionary<string, ButtonInfo>
{
}
