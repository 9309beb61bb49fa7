/*
 * Streams a file from a URL to disk while reporting progress, and turns the outcome into an
 * UPDATE_STATUS code. DownloadFileAsync first sets process-wide TLS and certificate rules, then
 * builds an HttpClient with or without a proxy according to UpdateSettings. It reads the response
 * body in fixed-size blocks into the target file. After each block it adds to the counts held in a
 * single HttpDownloadProgress and reports that same instance through the IProgress callback.
 * Cancellation, timeouts and other exceptions raised during the request end the method with a
 * status code instead of an exception.
 */
using NLog;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Security.Authentication;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using System.Windows.Forms;

namespace MiveZo.Core
{
    /// <summary>
    /// Running counts for one download. The same instance is reported after every block, so a
    /// handler sees the totals as they stand at the moment it runs.
    /// </summary>
    public class HttpDownloadProgress
    {
        public System.Windows.Forms.ProgressBar Target { get; set; }
        public ulong BytesReceived { get; set; }
        /// <summary>
        /// Stays 0 when the response carries no Content-Length header.
        /// </summary>
        public ulong? TotalBytesToReceive { get; set; } = 0;
        public int percent { get; set; } = -1;
    }
    public class Downloader
    {
        public static async Task<MiveZo.Core.Services.UPDATE_STATUS> DownloadFileAsync(Uri requestUri, string Filename, Services.UpdateSettings settings, ProgressBar progressBar, IProgress<HttpDownloadProgress> progressUpdate, CancellationToken cancellationToken)
        {
            // ServicePointManager settings apply to the whole process, so these TLS versions and
            // the certificate check below also govern later requests made elsewhere in the
            // process.
            ServicePointManager.SecurityProtocol =
                SecurityProtocolType.Tls11 |
                SecurityProtocolType.Tls12;
            // Accepts the server certificate only when the platform reports no policy errors.
            ServicePointManager.ServerCertificateValidationCallback = (message, cert, chain, errors) =>
            {
                if (errors != SslPolicyErrors.None)
                {
                    return false;
                }
                else return true;
            };

            HttpClientHandler handler;
            // A proxy is used only when a proxy URL is set and UseProxyServer is true; otherwise
            // the handler keeps its default proxy behaviour.
            if (!string.IsNullOrEmpty(settings.ProxyServerURL) && settings.UseProxyServer)
            {
                // BypassOnLocal is false, so local addresses also go through the proxy.
                // UseDefaultCredentials sends the current Windows user's credentials.
                handler = new HttpClientHandler()
                {
                    UseDefaultCredentials = true,
                    UseProxy = true,
                    Proxy = new WebProxy(settings.ProxyServerURL,false)
                };
            }
            else
            {
                handler = new HttpClientHandler()
                {
                    UseDefaultCredentials = true
                };
            }

            // With an infinite timeout, a stalled transfer ends only when cancellationToken is
            // cancelled.
            HttpClient client = new HttpClient(handler) { Timeout = Timeout.InfiniteTimeSpan };
            var downloadProgress = new HttpDownloadProgress();
            downloadProgress.Target = progressBar;

            if (client == null)
            {
                Log.Error("Received request to download without an active client");
                throw new ArgumentNullException(nameof(client));
            }

            try
            {
                // ResponseHeadersRead makes GetAsync return once the headers arrive, so the body
                // is streamed in blocks instead of being buffered whole in memory.
                using (var response = await client.GetAsync(requestUri, HttpCompletionOption.ResponseHeadersRead, cancellationToken))
                {
                    // A non-success status throws HttpRequestException, which the general catch
                    // below turns into ERROR_EXCEPTION.
                    response.EnsureSuccessStatusCode();

                    if (response.Content == null)
                    {
                        return MiveZo.Core.Services.UPDATE_STATUS.ERROR_EMPTY;
                    }

                    var contentLength = response.Content.Headers.ContentLength;
                    using (var incomingStream = await response.Content.ReadAsStreamAsync())
                    {
                        // File.Create truncates any existing file at Filename.
                        using (var content = File.Create(Filename))
                        {
                            var buffer = new byte[Progress.DOWNLOAD_BLOCK_SIZE];

                            cancellationToken.ThrowIfCancellationRequested();

                            if (downloadProgress != null && contentLength.HasValue)
                            {
                                downloadProgress.TotalBytesToReceive = (ulong)contentLength.Value;
                            }

                            while (true)
                            {
                                // A read that returns 0 bytes marks the end of the body.
                                var bytesRead = await incomingStream.ReadAsync(buffer, 0, buffer.Length, cancellationToken);
                                if (bytesRead <= 0)
                                {
                                    content.Close();
                                    break;
                                }

                                cancellationToken.ThrowIfCancellationRequested();

                                await content.WriteAsync(buffer, 0, bytesRead);

                                if (downloadProgress != null)
                                {
                                    downloadProgress.BytesReceived += (ulong)bytesRead;

                                    if (progressUpdate != null)
                                    {
                                        progressUpdate.Report(downloadProgress);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (TimeoutException)
            {
                return MiveZo.Core.Services.UPDATE_STATUS.ERROR_TIMEOUT;
            }
            catch (OperationCanceledException)
            {
                // TaskCanceledException, raised by GetAsync or ReadAsync when the token is
                // cancelled, derives from OperationCanceledException, so token cancellation ends
                // up here.
                return MiveZo.Core.Services.UPDATE_STATUS.ERROR_CANCELLED;
            }
            catch (Exception e)
            {
                Log.Error(string.Format("Exception: {0}", e.ToString()));
                return MiveZo.Core.Services.UPDATE_STATUS.ERROR_EXCEPTION;
            }

            // Reached only after the stream has reported its end and every block has been written.
            return MiveZo.Core.Services.UPDATE_STATUS.NO_ERROR;
        }

        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
    }
}
