/*
 * Keeps one shared POS configuration, a list of menu export responses, behind a static
 * reader/writer lock so that reads and updates never overlap. Readers call AcquireConfig and later
 * ReleaseConfig on the same thread, and DDConfigLocker pairs these two calls in a using block.
 * WaitInitConfig clears the configuration and then polls each second until UpdateConfig stores a
 * non-null value.
 */
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Plugins
{
    public class CONFIGINFO : List<DDPosApi.MENUEXPORTRESPONSETYPE> { }
    internal class CyviZaConfiguration
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        // use a reader/writer lock to manage access to the configuration
        static ReaderWriterLock accessLock = new ReaderWriterLock();

        /// <summary>
        /// Static, so every CyviZaConfiguration instance shares it; null means WaitInitConfig is
        /// still waiting.
        /// </summary>
        static CONFIGINFO ConfigInfo = new CONFIGINFO();

        public CONFIGINFO AcquireConfig()
        {
            try
            {
                // acquire with timeout of 2s
                accessLock.AcquireReaderLock(2000);  
                // The reader lock stays held after return until ReleaseConfig.
                return ConfigInfo;
            }
            catch (ApplicationException)
            {
                Log.Debug("GetConfig: timeout waiting for config info");
            }
            // Null here means timeout, with no lock taken.
            return null;
        }

        public void ReleaseConfig()
        {
            // Makes release after a failed acquire a no-op instead of an exception.
            if (accessLock.IsReaderLockHeld)
                accessLock.ReleaseReaderLock();
        }

        public bool WaitInitConfig(CancellationToken Token)
        {
            accessLock.AcquireWriterLock(2000);
            // Cleared so the loop waits for a fresh update instead of accepting the previous
            // value.
            ConfigInfo = null;
            accessLock.ReleaseWriterLock();

            Log.Debug("Waiting for initial POS configuration...");

            while (!Token.IsCancellationRequested)
            {
                accessLock.AcquireReaderLock(2000);
                // Copied, then tested after release, so the sleep never holds the lock.
                var tmp = ConfigInfo;
                accessLock.ReleaseReaderLock();

                if (tmp != null)
                {
                    Log.Debug("POS configuration updated");
                    return true;
                }
                Task.Delay(1000).Wait();
            }

            Log.Debug("Cancelled waiting for POS configuration");

            return false;
        }

        public bool UpdateConfig(CONFIGINFO config)
        {
            try
            {
                accessLock.AcquireWriterLock(2000);
                try
                {
                    ConfigInfo = config;
                }
                finally
                {
                    // A finally block so that the writer lock is never left held.
                    accessLock.ReleaseWriterLock();
                }

                return true;
            }
            catch (ApplicationException)
            {
                Log.Debug("UpdateConfig: failed to acquire config info");
            }
            return false;
        }
    }
}

namespace Plugins
{
    /*
     * Class to manage the lifetime of the configuration lock
     */
    internal class DDConfigLocker: IDisposable
    {
        bool disposed = false;
        CyviZaConfiguration parent;
        CONFIGINFO configinfo;

        public DDConfigLocker(CyviZaConfiguration config)
        {
            parent = config;
            // Holds the reader lock until Dispose; null after a timeout.
            configinfo = parent.AcquireConfig();
        }

        public CONFIGINFO GetConfig() { return configinfo;  }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if (this.parent != null)
                    {
                        parent.ReleaseConfig();
                    }
                    this.parent = null;
                }
                disposed = true;
            }
        }
    }
}
