/*
 * Runs Core's Downloader against a one-request HttpListener on loopback. It checks the file bytes
 * and progress reports of a good download, and the status for a missing path and an already
 * cancelled token. Download finds a free port by opening and closing a TcpListener on port 0,
 * serves Body at /file, and returns the status, the temp file and the recorded progress. Each test
 * deletes the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using MiveZo.Core.Services;
using Xunit;

namespace MiveZo.Core.Tests
{
    public class DownloaderTests
    {
        /// <summary>
        /// Keeps every BytesReceived in arrival order and the last TotalBytesToReceive, so a test
        /// can check that the counts rose to the full size.
        /// </summary>
        sealed class Recorder : IProgress<HttpDownloadProgress>
        {
            public readonly List<ulong> Received = new List<ulong>();
            public ulong? Total;
            public void Report(HttpDownloadProgress p) { Received.Add(p.BytesReceived); Total = p.TotalBytesToReceive; }
        }

        /// <summary>
        /// 100000 bytes, enough that the first test expects more than one progress report.
        /// </summary>
        static readonly byte[] Body = Enumerable.Range(0, 100000).Select(i => (byte)(i * 7)).ToArray();

        /// <summary>Serves Body at /file (anything else is 404) on a free loopback port and downloads `path` with Core's Downloader.</summary>
        static async Task<(UPDATE_STATUS status, string file, Recorder progress)> Download(string path, bool cancelled = false)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            var serve = Task.Run(async () =>
            {
                // Only the first request is answered; the serve task ends after it.
                var ctx = await listener.GetContextAsync();
                if (ctx.Request.Url.AbsolutePath == "/file")
                {
                    ctx.Response.ContentLength64 = Body.Length;
                    await ctx.Response.OutputStream.WriteAsync(Body, 0, Body.Length);
                }
                else ctx.Response.StatusCode = 404;
                ctx.Response.Close();
            });
            var file = Path.GetTempFileName();
            var progress = new Recorder();
            try
            {
                // With cancelled true the token is already cancelled when the download starts, so
                // it must not finish as NO_ERROR.
                var status = await Downloader.DownloadFileAsync(new Uri($"http://127.0.0.1:{port}{path}"), file, new UpdateSettings(), null,
                                                                progress, new CancellationToken(cancelled));
                return (status, file, progress);
            }
            finally { listener.Close(); }
        }

        [Fact]
        public async Task Downloads_a_file_and_reports_progress()
        {
            var (status, file, progress) = await Download("/file");

            Assert.Equal(UPDATE_STATUS.NO_ERROR, status);
            Assert.Equal(Body, File.ReadAllBytes(file));
            Assert.Equal((ulong)Body.Length, progress.Total);
            Assert.True(progress.Received.Count > 1);
            // Comparing with a sorted copy asserts that the reported counts never go down.
            Assert.Equal(progress.Received.OrderBy(b => b), progress.Received);
            Assert.Equal((ulong)Body.Length, progress.Received.Last());
            File.Delete(file);
        }

        [Theory]
        [InlineData("/missing", false, UPDATE_STATUS.ERROR_EXCEPTION)]
        [InlineData("/file", true, UPDATE_STATUS.ERROR_CANCELLED)]
        public async Task A_failed_download_is_not_reported_as_success(string path, bool cancelled, UPDATE_STATUS expected)
        {
            // The 404 case expects ERROR_EXCEPTION, not success. The temp file exists in every
            // case because GetTempFileName created it, so it is deleted either way.
            var (status, file, _) = await Download(path, cancelled);

            Assert.Equal(expected, status);
            File.Delete(file);
        }
    }
}
