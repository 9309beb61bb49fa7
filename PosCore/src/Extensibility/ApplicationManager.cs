using Elmetor.LES.EGateway;
using Elmetor.EGatewayHandlerCommon;
using System;
using System.IO;

namespace Elmetor.PosCore.Extensibility
{
    /// <summary>
    /// Framework in place to support execution of ELMETOR supplied 
    /// applications as part of validation, processing, and
    /// fulfillment.
    /// </summary>
    public static class ApplicationManager
    {
        /// <summary>
        /// The disk sub-folder from the Handlers directory
        /// where extension applications must be placed
        /// by default
        /// </summary>
        public static string RootName = "ExtensionApplications";

        /// <summary>
        /// Given application DLL entries from access methods above,
        /// write the data blobs out to Handlers/ExtensionApplications/{name}/
        /// </summary>
        /// <param name="handlersPath">The Handlers path from server data / Register Setup, given to the extensibility framework</param>
        /// <param name="extensionAppName">The name of the extension</param>
        /// <param name="list">The items returned from each of the *ofExtensionApp* methods</param>
        /// <param name="writeToDisk">True to write out, false if we just need to fix up the paths, etc to ourownselves, for getting to files on disk at verifier</param>
        public static void WriteDllsToDisk(string handlersPath, string extensionAppName, DllEntryList list, bool writeToDisk)
        {
            // Each entry is resolved independently; a missing filename or a failed write only logs
            // and moves on to the next entry.
            foreach (DllEntry entry in list)
            {
                string writeTo = entry.WriteToDiskFilename;

                // Don't write this DLL, client app won't work
                if (String.IsNullOrEmpty(writeTo))
                {
                    // An entry with no filename gets no FinalDiskFilename and FileExists stays as
                    // it was.
                    Log(writeToDisk, "[{0}]: dll entry has no 'write to disk' filename", extensionAppName);
                }

                // Otherwise, write it for real
                else
                {
                    // E.g., 
                    // extApp -dll = BaseSeedClasses.dll [written to Handlers]
                    if (entry.WriteToHandlers)
                    {
                        // Handlers entries sit directly under the Handlers path, shared by all
                        // applications, not in the per-application folder.
                        writeTo = Path.Combine(handlersPath, writeTo);
                    }
                    else
                    {
                        // Handlers /ExtensionApplications
                        // where SimpleExtension, e.g., might have the entry point EXTENSION.dll
                        // and then MWS wants to find, via the <appSettings> key = "Extensibility.ExtensionDLL", "XXX.dll"
                        string appRoot = Path.Combine(handlersPath, RootName);
                        if (!Directory.Exists(appRoot))
                        {
                            Log(writeToDisk, "[{0}]: created directory [{1}]", extensionAppName, appRoot);
                            // The shared root is created before the per-application folder, since
                            // that folder is a child of it.
                            Directory.CreateDirectory(appRoot);  // we know we'll have rights because we're already writing TO the Handlers folder
                        }

                        // Handlers /ExtensionApplications /ThisExtensionApp
                        appRoot = Path.Combine(appRoot, extensionAppName);
                        if (!Directory.Exists(appRoot))
                        {
                            Directory.CreateDirectory(appRoot);
                            Log(writeToDisk, "[{0}]: created directory [{1}]", extensionAppName, appRoot);
                        }

                        // Handlers/ExtensionApps/ThisExtensionApp/XXX.dll
                        writeTo = Path.Combine(appRoot, writeTo);
                    }

                    // store this for future reference by mws inproc, mws, verifier, etc
                    entry.FinalDiskFilename = writeTo;

                    // With writeToDisk false the path is still computed and existence still
                    // checked, so callers can find files already on disk without rewriting them.
                    if (writeToDisk)
                    {
                        // A failed create, for example a file in use, is logged and swallowed; the
                        // existence check below still runs.
                        try
                        {
                            // If the file already exists on the disk, then [we're presuming]
                            // someone already has it locked for executing on the box, so we
                            // won't be able to create it; so we try and attempt to continue
                            FileStream fs = File.Create(writeTo);
                            fs.Write(entry.DataBlob, 0, entry.DataBlob.Length);
                            fs.Close();
                            Log(writeToDisk, "[{0}]: wrote DLL [{1}] to disk", extensionAppName, entry.FinalDiskFilename);
                        }
                        catch (Exception ex)
                        {
                            Log(writeToDisk, "[{0}]: Unable to write extension application dll to disk, benign if 'in use': error [{1}]", extensionAppName, ex.Message);
                        }
                    }

                    // FileExists is only ever set to true here, never reset, so a stale true from
                    // an earlier call survives.
                    if (File.Exists(writeTo))
                    {
                        entry.FileExists = true;
                    }

                    Log(writeToDisk, "[{0}], DLL [{1}] [{2}] exist.", extensionAppName, entry.FinalDiskFilename, entry.FileExists ? "DOES" : "DOES NOT");
                }
            }
        }

        /// <summary>
        /// Given a path to the Handlers root, compute the root path,
        /// or application-specific path, to access files necessary to run
        /// the application on disk.
        /// </summary>
        /// <param name="path">Handlers path, typically</param>
        /// <param name="extensionAppName">The name of the Extension Application</param>
        /// <returns>Expected extension application folder path</returns>
        public static string GetDllPath(string path, string extensionAppName)
        {
            // again, Handlers/ExtensionApps/AppName
            path = Path.Combine(path, RootName);
            // Gives the same per-application folder WriteDllsToDisk uses for entries not written
            // to Handlers.
            path = Path.Combine(path, extensionAppName);
            return path;
        }

        /// <summary>
        /// Debugging feature: [file name]_LoadDLLFromFileNameOrigin=1, and we
        /// load the file that the DLL was built at vs from the SICO
        /// </summary>
        /// <returns></returns>
        public static bool GetLoadDLLFromFileNameOrigin(string name)
        {
            // For name "Foo" the key is "Debug.Foo.LoadDLLFromFileNameOrigin"; a missing key reads
            // as false.
            string s = string.Format("Debug.{0}.LoadDLLFromFileNameOrigin", name);
            return Elmetor.LES.EGateway.EGatewayEnvironment.Instance.GetBoolConfigValue(s, false);
        }
        private static void Log(bool writeToDisk, string fmt, params object[] data)
        {
            // The writeToDisk flag does not affect logging; every message is logged always.
            string text = string.Format(fmt, data);
            text = "Extensibility Application Manager: " + text;
            Elmetor.EGatewayHandlerCommon.LogUtils.LogAlways(text, Elmetor.LES.EGateway.EGatewayAppParams.LOG_ZONE_INDEX.ZONE_EXTENSIBILITY);
        }
    }
}
