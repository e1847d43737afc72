// Stand-in for the CefSharp.WinForms package (a Chromium browser control): NuGet here does not serve
// it and Chromium does not run under Mono. It fetches nothing and runs no script: a page is the HTML
// that LoadHtml gave, any other address an empty document, and the control paints its source as text.
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CefSharp
{
    public class CefSettings
    {
    }

    public static class Cef
    {
        public static bool Initialize(CefSettings settings)
        {
            return true;
        }
    }

    public class Frame
    {
        private readonly string source;

        internal Frame(string source)
        {
            this.source = source;
        }

        public bool IsMain => true;

        public Task<string> GetSourceAsync()
        {
            return Task.FromResult(source);
        }
    }

    public class FrameLoadEndEventArgs : EventArgs
    {
        internal FrameLoadEndEventArgs(Frame frame)
        {
            Frame = frame;
        }

        public Frame Frame { get; }
    }

    public class JavascriptResponse
    {
        public bool Success { get; internal set; }
        public string Message { get; internal set; }
        public object Result { get; internal set; }
    }
}

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control
    {
        private const string HtmlDataUrl = "data:text/html;base64,";
        private Frame mainFrame;

        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;

        public ChromiumWebBrowser(string address)
        {
            Load(address);
        }

        public void Load(string url)
        {
            mainFrame = new Frame(url != null && url.StartsWith(HtmlDataUrl)
                ? Encoding.UTF8.GetString(Convert.FromBase64String(url.Substring(HtmlDataUrl.Length)))
                : "<html><head></head><body></body></html>");
            Invalidate();
            FrameLoadEnd?.Invoke(this, new FrameLoadEndEventArgs(mainFrame));
        }

        public void LoadHtml(string html)
        {
            Load(HtmlDataUrl + Convert.ToBase64String(Encoding.UTF8.GetBytes(html)));
        }

        public Frame GetMainFrame()
        {
            return mainFrame;
        }

        public void ExecuteScriptAsync(string script)
        {
        }

        public Task<JavascriptResponse> EvaluateScriptAsync(string script)
        {
            return Task.FromResult(new JavascriptResponse { Success = false, Message = "This stand-in runs no script." });
        }

        // Mono's layout leaves a docked control at its own size in an AutoSize form, so it takes its
        // parent's client area when added.
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null)
            {
                Size = Parent.ClientSize;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            TextRenderer.DrawText(e.Graphics, mainFrame.GetSourceAsync().Result, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
        }
    }
}
