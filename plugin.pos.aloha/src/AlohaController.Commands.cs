/*
 * Sends commands to the Aloha socket and checks the replies. ExecuteCommands sends a batch in
 * order under a lock on the shared socket, retrying failures that HasError reports. ReLogin logs
 * out, then back in. HasOK and HasNum test reply text.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;

namespace Plugins
{
	using System.Diagnostics;
	using Plugins.Aloha;

	using NLog;

	public partial class AlohaController : IPosController, IDisposable
	{
		private static bool ReLogin()
		{
			dynamic data = Logout();
			// Besides a plain valid reply, codes 007 or 00C also count as a completed logout; any
			// other reply returns false before login is tried.
			if (ValidateResponse(data) || ValidateResponse(data, "007", "00C"))
			{
				Log.Info("ReLogin: Successful logout!");
			}
			else
			{
				Log.Warn("ReLogin: Something went wrong when trying logout inside cycle!");
				return false;
			}

			data = Login();
			if (ValidateResponse(data) ||
				ValidateResponse(data, "002", "003", "004", "005", "006", "00A", "045"))
			{
				Log.Info("ReLogin: Logged in successfull inside cicle!");
				return true;
			}

			Log.Warn("ReLogin: Something went wrong when trying login inside cycle!");
			return false;
		}

		#region Funciones privadas

		private bool ExecuteCommands(List<AlohaPluginJsonObject> commands, long checkId, long tableId,
			Dictionary<string, object> arguments = null)
		{
			dynamic response;
			// The lock keeps concurrent callers from interleaving commands on the shared socket.
			lock (AlohaSocket)
			{
				var retryCount = 3;
				var retryFail = false;
				var ipAddress = Settings.AlohaSocketIpAddress;
				var port = Settings.AlohaSocketPort;
				if (arguments != null)
				{
					// Arguments override the configured endpoint only when the batch includes
					// additemtocheck; a missing key falls back to the setting.
					if (commands.Exists(x => x.Function == "additemtocheck"))
					{
						ipAddress = arguments.ContainsKey(ALOHA_SOCKET_IP_ADDRESS_ARG)
							? Convert.ToString(arguments[ALOHA_SOCKET_IP_ADDRESS_ARG])
							: Settings.AlohaSocketIpAddress;
						port = arguments.ContainsKey(ALOHA_SOCKET_PORT_ARG)
							? Convert.ToInt32(arguments[ALOHA_SOCKET_PORT_ARG])
							: Settings.AlohaSocketPort;
					}
				}

				for (var i = 0; i < commands.Count; i++)
				{
					for (var j = 0; j < retryCount; j++)
					{
						response = AlohaSocket.SendAndReceive(commands[i], new IPEndPoint(IPAddress.Parse(ipAddress), port));

						if (ValidateResponse(response))
							break;

						// If HasError returns false, the else branch gives up at once without
						// retrying.
						retryFail = HasError(response, commands[i].Function, tableId, checkId);

						// With three tries, attempts 1 and 2 wait 5 seconds; a third failure
						// returns false and skips the remaining commands.
						if (j < retryCount - 1 & retryFail)
						{
							Log.Warn($"executeCommands: Attempt {j + 1} was failed! Next attempt after 5 seconds.");
							Thread.Sleep(5000);
						}
						else
						{
							if (retryFail)
								Log.Debug("executeCommands: Last attempt failed!");
							else
								Log.Debug("executeCommands: Unsupported error!");
							return false;
						}
					}
				}

				return true;
			}
		}

		private static bool HasOK(string message)
		{
			try
			{
				return !string.IsNullOrWhiteSpace(message) && message.ToUpper().StartsWith("OK");
			}
			catch (Exception ex)
			{
				Log.Warn($"HasOK: {ex}");
				return false;
			}
		}

		private static bool HasNum(string message, string num)
		{
			try
			{
				// A reply "ERR 007" with num "007" matches; a reply shorter than num makes
				// Substring throw, which yields false.
				return !string.IsNullOrWhiteSpace(message) && message.Substring(message.Length - num.Length) == num;
			}
			catch (Exception ex)
			{
				Log.Warn($"HasNum: {ex}");
				return false;
			}
		}

		#endregion
	}
}
