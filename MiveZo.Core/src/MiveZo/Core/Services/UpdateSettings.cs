using System;

namespace MiveZo.Core.Services
{
    public class UpdateSettings
    {
        /// <summary>
        /// The value is minutes from midnight: 240 is 04:00, 1439 is 23:59.
        /// </summary>
        public int AutoUpdateTime;      // Minutes past midnight (start of day) for the daily update check.
        public bool StartupUpdateCheck; // If true, check for updates on client's StartUp.
        /// <summary>
        /// Bit n is weekday n, counting from Sunday as 0, so Sunday is 1 and Saturday is 64.
        /// </summary>
        public byte DayMask;            // bit0=Sunday, bit1=Monday, bit2=Tuesday, bit3=Wednesday, bit4=Thursday, bit5=Friday, bit6=Saturday
        public bool StartupWebPortal;   // TRUE = Open embedded browser to start web portal on MiveZo Startup
        public bool RestartWebPortalDaily; // If true, restart kiosk browser if it needs periodic reloading

        public bool BrainInstalled;     // Set to true if AGB is installed, then exe is started...
        public bool WebPortalInstalled; // Set to true if Cloud Portal is installed, and portal has been requested
        public UInt32 WebPortalIdleTimeout; // in seconds
        public bool UseProxyServer;     // If true, use ProxyServerURL or HTTP_PROXY to download SW updates
        public string ProxyServerURL;   // Save for proxy URL if given

        public UpdateSettings()
        {
            AutoUpdateTime = 240;       // Update check scheduled for 4:00 am
            // 127 is 0b1111111, every day. Dropping Saturday and Sunday gives 127 - 64 - 1 = 62.
            DayMask = 127;              // All days of the week. To Skip, exmaple, Sat and Sun, 127=7 bits=b1111111. To Skip sat and sun: b0111110=62
            StartupUpdateCheck = true;  // Check at client's StartUp for updates.
            StartupWebPortal = true;    // Check and Open embedded browser to start web portal
            RestartWebPortalDaily = true;
            BrainInstalled = false;     // Will be assumed installed if process is running later, or can be forced here
            WebPortalInstalled = false; // Will be set true by Back Office menus when URL changed to portal.local, when used in 
            // This is a timeout in seconds; 120 is two minutes.
            WebPortalIdleTimeout = 120; // webkit browser mode, this many seconds the app will wait before restarting the browser component
            UseProxyServer = false;     // Optionally enabled if network LAN requires proxy server
            ProxyServerURL = "";        // Optionally used if UseProxyServer is enabled
        }
    }
}
