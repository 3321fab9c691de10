// Stand-in for the Chromium browser control (Sashulin.ChromeWebBrowser), a renderer that is not
// rebuilt: it fetches and renders nothing. It shows the current address in an address box;
// typing an address and Enter loads it, standing for the platform's redirect.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sashulin
{
    public class CSharpBrowserSettings
    {
        public string DefaultUrl { get; set; }
        /// <summary>Kept and unused: nothing is fetched, so nothing is cached.</summary>
        public string CachePath { get; set; }
    }

    public class UrlChangeEventArgs : EventArgs
    {
        public UrlChangeEventArgs(string url) { Url = url; }
        public string Url { get; }
    }

    public delegate void UrlChangeEventHandler(object sender, UrlChangeEventArgs e);

    public class ChromeWebBrowser : UserControl
    {
        private readonly TextBox address = new TextBox { Dock = DockStyle.Top };
        private CSharpBrowserSettings settings;

        public ChromeWebBrowser()
        {
            Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = "Browser stand-in: pages are not fetched or shown." });
            Controls.Add(address);
            address.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Enter) return;
                e.SuppressKeyPress = true;
                Open(address.Text.Trim());
            };
        }

        public event EventHandler BrowserDocumentCompleted;
        public event UrlChangeEventHandler BrowserUrlChange;
        public string Url { get; private set; }
        /// <summary>The loaded page, which is only its address here; null until a page loads.</summary>
        public object Document { get; private set; }

        /// <summary>DefaultUrl is loaded once the control is shown.</summary>
        public void Initialize(CSharpBrowserSettings settings) => this.settings = settings;

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && Url == null && !string.IsNullOrEmpty(settings?.DefaultUrl)) BeginInvoke((Action)(() => Open(settings.DefaultUrl)));
        }

        private void Open(string url)
        {
            Url = url;
            address.Text = url;
            Document = null;
            BrowserUrlChange?.Invoke(this, new UrlChangeEventArgs(url));
            if (IsDisposed) return;
            Document = url;
            BrowserDocumentCompleted?.Invoke(this, EventArgs.Empty);
        }
    }
}
