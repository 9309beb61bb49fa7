/*
 * Shows a small progress window while Core's Downloader fetches the update into
 * UpdateInfo.LocalFilename. The awaited download result becomes the method's result, and the
 * window closes when the download ends in any way.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MiveZo.Core;
using MiveZo.Core.Services;

namespace MiveZo.Workstation.Forms
{
    /// <summary>
    /// Download window: fetches the update image with Core's Downloader into UpdateInfo.LocalFilename, showing its
    /// progress; Cancel (or the program's token) stops it with ERROR_CANCELLED.
    /// </summary>
    public class frmDownloading : Form
    {
        private readonly ProgressBar progressBar;
        private readonly Label lblStatus;
        private readonly Button btnCancel;
        private readonly CancellationTokenSource userCancel = new CancellationTokenSource();

        public frmDownloading()
        {
            Icon = Resources.Icons.mivezo;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            // With the control box hidden, the Cancel button is the only way for the user to stop
            // the download.
            ControlBox = false;
            ClientSize = new Size(360, 100);

            lblStatus = new Label { Location = new Point(12, 12), Size = new Size(336, 18) };
            progressBar = new ProgressBar { Location = new Point(12, 36), Size = new Size(336, 20), Minimum = 0, Maximum = 100 };
            btnCancel = new Button { Text = "&Cancel", Location = new Point(284, 64), Size = new Size(64, 28) };
            // Only cancels this form's own token; the linked source below passes the cancellation
            // on to the download.
            btnCancel.Click += (s, e) => userCancel.Cancel();
            Controls.Add(lblStatus);
            Controls.Add(progressBar);
            Controls.Add(btnCancel);
        }

        public async Task<UPDATE_STATUS> DownloadSoftwareImageAsync(UpdateInfo info, string caption, UpdateSettings settings, CancellationToken cancellationToken)
        {
            Text = caption;
            lblStatus.Text = info.Name;
            Show();

            // Created on the UI thread, so reports are posted back to that thread. For example,
            // 2,500,000 of 10,000,000 bytes sets the bar to 25. An unknown or zero total leaves
            // the bar unchanged.
            IProgress<HttpDownloadProgress> progress = new Progress<HttpDownloadProgress>(p =>
            {
                if (!p.Target.IsDisposed && p.TotalBytesToReceive > 0)
                {
                    p.Target.Value = (int)(p.BytesReceived * 100 / p.TotalBytesToReceive.Value);
                }
            });

            try
            {
                // Either the caller's token or the Cancel button stops the download.
                using (CancellationTokenSource linked = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, userCancel.Token))
                {
                    return await Downloader.DownloadFileAsync(new Uri(info.UpdateURL), info.LocalFilename, settings, progressBar, progress, linked.Token);
                }
            }
            finally
            {
                // Closes the window after completion, cancellation or an exception alike.
                Close();
            }
        }
    }
}
