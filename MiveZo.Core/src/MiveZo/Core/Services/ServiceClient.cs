using MiveZo.Core;
using Newtonsoft.Json;
using NLog;
using System;
using System.IO.Pipes;
using System.Text;
using System.Threading.Tasks;

namespace MiveZo.Core.Services
{
    /// <summary>
    /// This class is a client for the local service, reached over the named pipe SERVICE_PIPENAME.
    /// Each call opens a new connection, sends one JSON request and reads one JSON reply.
    /// </summary>
    public class ServiceClient
    {
        private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

        // Possible results from the execution of the update image.
        public static bool image_good = false;
        public static bool install_in_progress = false;


        /// <summary>
        /// Get updater settings from the local update engine.
        /// </summary>
        /// <returns>Update settings, null on failure.</returns>
        public static async Task<UpdateSettings> GetUpdateSettingsAsync()
        {
            // This stays null when the service reports failure or cannot be reached.
            UpdateSettings settings = null;

            ServiceServerRequest Request = new ServiceServerRequest();
            ServiceServerResponse Response = new ServiceServerResponse();

            Request.Type = RequestType.GET_UPDATE_SETTINGS;

            Response = await SendServiceClientRequestAsync(Request);
            if (Response.Result == true)
            {
                settings = Response.Settings;
            }

            return settings;
        }


        /// <summary>
        /// Update local updater settings.
        /// </summary>
        /// <param name="settings">New settings for the local updater.</param>
        public static async Task<bool> SaveUpdateSettingsAsync(UpdateSettings settings)
        {
            ServiceServerRequest Request = new ServiceServerRequest();
            ServiceServerResponse Response;

            Request.Type = RequestType.SET_UPDATE_SETTINGS;
            Request.Settings = settings;

            Response = await SendServiceClientRequestAsync(Request);
            return Response.Result;
        }

        /// <summary>
        /// Check for any pending updates for the local software components.
        /// </summary>
        /// <returns>
        /// UPDATE_STATUS.NO_UPDATE: No updates for any local components
        /// UPDATE_STATUS.NO_ERROR: Update image name is the downloadable update image and encaptulated in current
        ///                     selected update channel
        /// </returns>
        public static async Task<UpdateInfo> CheckPendingUpdateAsync()
        {
            ServiceServerRequest Request = new ServiceServerRequest();
            ServiceServerResponse Response = new ServiceServerResponse();

            Request.Type = RequestType.CHECK_PENDING_UPDATE;

            Response = await SendServiceClientRequestAsync(Request);

            // This stands in for a missing Info object, so callers always get a non-null
            // UpdateInfo.
            if (Response.Info == null)
            {
                return new UpdateInfo();
            }

            return Response.Info;
        }

        /// <summary>
        /// Request the local update engine download the specified software image.
        /// </summary>
        /// <param name="UpdateURL">The URL to download the update image.</param>
        /// <param name="LocalFilename">The local filename including path to save the update image.</param>
        /// <returns>true for success, false on failure</returns>
        public static async Task<bool> DownloadSoftwareImageAsync(string UpdateURL, string LocalFilename)
        {
            ServiceServerRequest Request = new ServiceServerRequest();
            ServiceServerResponse Response = new ServiceServerResponse();

            Request.Type = RequestType.DOWNLOAD_SOFTWARE_IMAGE;
            Request.RemoteURL = UpdateURL;
            Request.Package = LocalFilename;

            Response = await SendServiceClientRequestAsync(Request);
            return Response.Result;
        }

        /// <summary>
        /// Request the updater engine verify the specified software image's signature.
        /// </summary>
        public static async Task<bool> VerifySoftwareImageAsync(string LocalFilename)
        {
            ServiceServerRequest Request = new ServiceServerRequest();
            ServiceServerResponse Response = new ServiceServerResponse();

            Request.Type = RequestType.VERIFY_SOFTWARE_IMAGE;
            Request.Package = LocalFilename;

            Response = await SendServiceClientRequestAsync(Request);
            return Response.Result;
        }

        /// <summary>
        /// Request the updater engine install the specified software image. The function returns false if 
        /// the request to install was not successfully completed. It is the developer's responsibility to 
        /// ensure NO update is in progress, or is busy before calling this function.
        /// </summary>
        public static async Task<bool> InstallSoftwareImageAsync(string LocalFilename, bool WithGUI)
        {
            ServiceServerRequest Request = new ServiceServerRequest();
            ServiceServerResponse Response = new ServiceServerResponse();

            Request.Type = WithGUI ? RequestType.UPDATE_SOFTWARE_IMAGE_GUI : RequestType.UPDATE_SOFTWARE_IMAGE;
            Request.Package = LocalFilename;

            Response = await SendServiceClientRequestAsync(Request);
            return Response.Result;
        }

        /// <summary>
        /// This synchronous wrapper blocks the caller on a thread-pool task until the pipe exchange
        /// finishes. A connection attempt can take about 3 seconds before it fails.
        /// </summary>
        public static bool EnableProcessMonitor(string ProcessName)
        {
            ServiceServerRequest Request = new ServiceServerRequest();
            ServiceServerResponse Response = new ServiceServerResponse();

            Request.Type = RequestType.MONITOR_PROCESS_START;
            Request.ProcessName = ProcessName;

            // The async send runs through Task.Run, so its continuations do not need the caller's
            // synchronization context while .Result blocks.
            Task<ServiceServerResponse> t = Task.Run(async () =>
            {
                return await SendServiceClientRequestAsync(Request);
            });

            // .Result rethrows any fault wrapped in an AggregateException.
            // SendServiceClientRequestAsync catches its own exceptions, so in practice only Result
            // = false comes back.
            Response = t.Result;
            return Response.Result;
        }

        public static bool DisableProcessMonitor(string ProcessName)
        {
            ServiceServerRequest Request = new ServiceServerRequest();
            ServiceServerResponse Response = new ServiceServerResponse();

            Request.Type = RequestType.MONITOR_PROCESS_STOP;
            Request.ProcessName = ProcessName;

            Task<ServiceServerResponse> t = Task.Run(async () =>
            {
                return await SendServiceClientRequestAsync(Request);
            });

            Response = t.Result;
            return Response.Result;
        }

        public static bool KillNamedProcess(string ProcessName)
        {
            ServiceServerRequest Request = new ServiceServerRequest();
            ServiceServerResponse Response = new ServiceServerResponse();

            Request.Type = RequestType.KILL_PROCESS;
            Request.ProcessName = ProcessName;

            Task<ServiceServerResponse> t = Task.Run(async () =>
            {
                return await SendServiceClientRequestAsync(Request);
            });

            Response = t.Result;
            return Response.Result;
        }


        /// <summary>
        /// This asks the service to restart the process named LWBrain.
        /// </summary>
        public static bool RestartLWBrain()
        {
            ServiceServerRequest Request = new ServiceServerRequest();
            ServiceServerResponse Response = new ServiceServerResponse();

            Request.Type = RequestType.RESTART_LWBRAIN;

            Task<ServiceServerResponse> t = Task.Run(async () =>
            {
                return await SendServiceClientRequestAsync(Request);
            });

            Response = t.Result;
            return Response.Result;
        }

        public static bool ForceCheckUpdate()
        {
            ServiceServerRequest Request = new ServiceServerRequest();
            ServiceServerResponse Response = new ServiceServerResponse();

            Request.Type = RequestType.FORCE_UPDATE_CHECK;

            Task<ServiceServerResponse> t = Task.Run(async () =>
            {
                return await SendServiceClientRequestAsync(Request);
            });

            Response = t.Result;
            return Response.Result;
        }

        /// <summary>
        /// This returns Utilities.INVALID_SESSION_ID whenever the service fails or cannot be
        /// reached.
        /// </summary>
        public static UInt32 GetNamedProcessSession(string ProcessName)
        {
            ServiceServerRequest Request = new ServiceServerRequest();
            ServiceServerResponse Response = new ServiceServerResponse();

            Request.Type = RequestType.GET_PROCESS_SESSION;
            Request.ProcessName = ProcessName;

            Task<ServiceServerResponse> t = Task.Run(async () =>
            {
                return await SendServiceClientRequestAsync(Request);
            });

            Response = t.Result;
            if(Response.Result == false)
            {
                return Utilities.INVALID_SESSION_ID;
            }

            return Response.SessionId;
        }


        /// <summary>
        /// numtries 1 means a single attempt. 0 means retry forever, since the counter never
        /// advances. Any other value means that many attempts, with delay seconds between them; for
        /// example, 3 tries with a 30 s delay wait 60 s in total.
        /// </summary>
        private static async Task<ServiceServerResponse> SendServiceClientRequestAsync(ServiceServerRequest Request, int numtries = 1, int delay = 30)
        {
            ServiceServerResponse Response = new ServiceServerResponse();
            int retries = 0;
            // The value 100 only bounds the loop when numtries is 0, and in that case retries
            // never increments.
            int max = numtries == 0 ? 100 : numtries;

            while (retries < max)
            {
                try
                {
                    using (var _namedPipeClientStream = new NamedPipeClientStream(".", InterfaceConstants.SERVICE_PIPENAME, PipeDirection.InOut))
                    {

                        // The connect timeout is 3000 ms. Going past it throws TimeoutException,
                        // which is caught below.
                        await _namedPipeClientStream.ConnectAsync(3000);
                        // Message mode must be set after connecting; it exists only on Windows.
                        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                            _namedPipeClientStream.ReadMode = PipeTransmissionMode.Message;

                        // A newline ends each message on the pipe (JSON text holds none of its own).
                        var json = JsonConvert.SerializeObject(Request) + "\n";
                        var data = Encoding.UTF8.GetBytes(json);
                        await _namedPipeClientStream.WriteAsync(data, 0, data.Length);

                        var messageBuilder = new StringBuilder();
                        var messageChunk = string.Empty;
                        // The reply is read in 5-byte chunks until its closing newline, or until
                        // the server closes the pipe.
                        var messageBuffer = new byte[5];
                        int read;

                        do
                        {
                            // A short final read still decodes all 5 bytes, so trailing zero
                            // bytes get appended to the text.
                            read = await _namedPipeClientStream.ReadAsync(messageBuffer, 0, messageBuffer.Length);

                            // Decoding each chunk on its own can split a multi-byte UTF-8
                            // character across two chunks.
                            messageChunk = Encoding.UTF8.GetString(messageBuffer);
                            messageBuilder.Append(messageChunk);

                            // A fresh zeroed buffer prevents bytes from the previous chunk from
                            // repeating after a short read.
                            messageBuffer = new byte[messageBuffer.Length];
                        } while (read > 0 && !messageChunk.Contains("\n"));

                        Response = JsonConvert.DeserializeObject<ServiceServerResponse>(messageBuilder.ToString());
                        // A reply of a different request type is treated as a failure, even if it
                        // decoded correctly.
                        if (Response.Type != Request.Type)
                        {
                            Log.Error("Received invalid response from EC Services (" + Request.Type.ToString() + ")");
                            Response.Result = false;
                        }

                        return Response;
                    }
                }
                catch (TimeoutException)
                {
                    Log.Error("MiveZo Services is not responding!");
                    // The timeout is recorded in Info so that CheckPendingUpdateAsync callers can
                    // tell it apart from other failures.
                    Response.Info.Status = UPDATE_STATUS.ERROR_TIMEOUT;
                }
                catch (Exception e)
                {
                    Log.Error(String.Format("Failed to send request to EC Services ({0}) - {1}", Request.Type.ToString(), e));
                    Response.Info.Status = UPDATE_STATUS.ERROR_FAILED;
                }

                if (numtries == 1)
                {
                    break;
                }
                else
                {
                    // The delay is given in seconds and converted to milliseconds here.
                    await Task.Delay(delay * 1000);
                    if (numtries != 0)
                    {
                        retries++;
                    }
                }
            }

            // This line is reached only after every attempt failed. A successful exchange returns
            // from inside the loop.
            Response.Result = false;

            return Response;
        }
    }
}
