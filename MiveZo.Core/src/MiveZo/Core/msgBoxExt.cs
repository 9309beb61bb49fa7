using System;
using System.Drawing;
using System.Windows.Forms;

namespace MiveZo.Core
{
    /// <summary>
    /// A message box that closes itself after the options' timeout (answering with its default button) and reports the
    /// answer through msgBoxResultEvent. Show returns at once unless the options are modal.
    /// </summary>
    public class msgBoxExt
    {
        public static event EventHandler<MsgBoxResultEventArgs> msgBoxResultEvent;

        public static void Show(MsgBoxExtOptions options)
        {
            DialogResult[] results = Results(options.Buttons);
            // MessageBoxDefaultButton values are 0, 0x100 and 0x200, so dividing gives index 0 to
            // 2, and Math.Min clamps it; for example, Button3 with YesNo gives 1, which is No.
            int defaultIndex = Math.Min((int)options.DefaultButton / 0x100, results.Length - 1);
            // Starts as the default, so a timeout reports the default button.
            DialogResult answer = results[defaultIndex];

            Form box = new Form
            {
                Text = options.Caption,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = FormStartPosition.CenterScreen,
                ControlBox = false,
                TopMost = true
            };
            Icon icon = SystemIcon(options.Icon);
            int left = 12;
            if (icon != null)
            {
                box.Controls.Add(new PictureBox { Image = icon.ToBitmap(), Location = new Point(12, 12), Size = new Size(32, 32) });
                left = 56;
            }
            Size text = TextRenderer.MeasureText(options.Message, box.Font, new Size(400, 0), TextFormatFlags.WordBreak);
            box.Controls.Add(new Label { Text = options.Message, Location = new Point(left, 12), Size = new Size(text.Width + 8, text.Height + 4) });
            // The box is wide enough for the text or for every button at 90 pixels plus margin,
            // whichever is larger; three buttons need 282.
            int width = Math.Max(left + text.Width + 20, 90 * results.Length + 12);
            int top = 12 + Math.Max(text.Height + 4, icon != null ? 32 : 0) + 12;
            for (int i = 0; i < results.Length; i++)
            {
                // Each handler needs its own copy, because a captured i would hold its final
                // value, one past the last button.
                DialogResult result = results[i];
                // Buttons are right-aligned: button i starts 90 * (count - i) from the right edge,
                // so the last one ends 10 pixels short of it.
                Button button = new Button { Text = result.ToString(), Location = new Point(width - 90 * (results.Length - i), top), Size = new Size(80, 26) };
                button.Click += (s, e) => { answer = result; box.Close(); };
                box.Controls.Add(button);
                if (i == defaultIndex)
                {
                    box.AcceptButton = button;
                }
            }
            box.ClientSize = new Size(width, top + 38);

            // A Windows Forms timer rejects an interval below 1, so a zero or negative timeout
            // closes the box on the first tick.
            Timer timer = new Timer { Interval = Math.Max(options.TimeoutMs, 1) };
            timer.Tick += (s, e) => box.Close();
            // Runs once however the box closes, so the event fires once per box, with null as the
            // sender.
            box.FormClosed += (s, e) =>
            {
                timer.Dispose();
                msgBoxResultEvent?.Invoke(null, new MsgBoxResultEventArgs(options.ResultReference, answer));
            };
            timer.Start();

            if (options.Modal)
            {
                // ShowDialog returns only after FormClosed, so the event has already fired; Show
                // needs a running message loop for the timer and buttons to work.
                box.ShowDialog();
            }
            else
            {
                box.Show();
            }
        }

        private static DialogResult[] Results(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        }

        private static Icon SystemIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Hand: return SystemIcons.Error;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                case MessageBoxIcon.Exclamation: return SystemIcons.Warning;
                case MessageBoxIcon.Asterisk: return SystemIcons.Information;
                default: return null;
            }
        }
    }
}
