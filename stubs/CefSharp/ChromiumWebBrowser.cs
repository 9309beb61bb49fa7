// Stand-in for CefSharp.WinForms.ChromiumWebBrowser: a plain control that shows the address it was sent (and logs the navigation to CEF's log).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control
    {
        public string Address { get; private set; }

        public ChromiumWebBrowser(string address)
        {
            BackColor = Color.White;
            Font = new Font(FontFamily.GenericSansSerif, 14f);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Load(address);
        }

        /// <summary>
        /// Unlike CefSharp's Load, nothing is fetched and no loading events follow; the address is
        /// only stored and repainted.
        /// </summary>
        public void Load(string url)
        {
            Address = url;
            Cef.Log("Navigate: " + url);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.FillRectangle(Brushes.Gainsboro, 0, 0, Width, 40);
            e.Graphics.DrawString(Address, Font, Brushes.Black, 10, 8);
            using (var small = new Font(Font.FontFamily, 10f))
                e.Graphics.DrawString("Browser stand-in: this control shows the address it was sent; it does not render pages.", small, Brushes.DimGray, 10, 60);
        }
    }
}
