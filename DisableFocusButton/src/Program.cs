/*
 * Sets or clears a machine-wide registry value naming a plugin not to load, then restarts the
 * ECServices service. Main decides the mode from the first argument, DisableFocusButton writes the
 * value, and RestartService stops and starts the service within one shared time budget.
 */
using System;
using System.ServiceProcess;
using Microsoft.Win32;
using System.Linq;


namespace DisableFocusButton
{
	class Program
	{
        /// <summary>
        /// Both waits share one timeout. Any failure, such as a missing service or an expired wait,
        /// is silently swallowed, so callers cannot tell whether the restart succeeded.
        /// </summary>
        public static void RestartService(string serviceName, int timeoutMilliseconds)
        {
            ServiceController service = new ServiceController(serviceName);
            try
            {
                int millisec1 = Environment.TickCount;
                TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                service.Stop();
                service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);

                // count the rest of the timeout
                int millisec2 = Environment.TickCount;
                // The start wait gets only what the stop left over: with 30000 ms and a 4000 ms
                // stop, it gets 26000 ms.
                timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds - (millisec2 - millisec1));

                service.Start();
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
            }
            catch
            {
            }
        }

        public static void DisableFocusButton(bool bDisable)
        {
            // Leaving this empty clears the skip list so the plugin loads again. Disabling instead
            // stores the plugin's DLL name.
            string strPlugInDisable = "";
            string strRegistryPath = "";
            if (bDisable == true)
            {
                strPlugInDisable = "Plugin.Button.Focus.dll";
            }

            // On 64-bit Windows the path points into the 32-bit application branch.
            if (Environment.Is64BitOperatingSystem)
            {
                strRegistryPath = @"SOFTWARE\\Wow6432Node\\";
            }
            else
            {
                strRegistryPath = @"SOFTWARE\\";
            }

            strRegistryPath += "MiveZo";
            // The key is opened writable and created if absent, so the value can be set on a fresh
            // machine.
            RegistryKey key = Registry.LocalMachine.OpenSubKey(strRegistryPath, true);
            if (key == null)
            {
                key = Registry.LocalMachine.CreateSubKey(strRegistryPath, true);
            }

            // Set the DONT_LOAD_PLUGINS value
            if (key != null)
            {
                key.SetValue("DONT_LOAD_PLUGINS", strPlugInDisable);
            }

            // restart the ECServices service
            RestartService("ECServices", 30000);
        }

        static void Main(string[] args)
		{
            bool bDisableButton = true;

            // Only "no", in any letter case, enables the button. Any other argument, or none,
            // disables it.
            if (args.Count() > 0)
            {
                if (args[0].ToLower() == "no")
                {
                    bDisableButton = false;
                }
            }

            if (bDisableButton)
            {
                Console.Write("Disabling External MiveZo Launcher Button for Focus");
            }
            else
            {
                Console.Write("Enabling External MiveZo Launcher Button for Focus");
            }

            DisableFocusButton(bDisableButton);                        
        }
	}
}
