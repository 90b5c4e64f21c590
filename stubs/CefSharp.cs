// Stand-in for the CefSharp browser (its v65 API shape), which is not served here. Only the types and
// members that the front end names are given. ChromiumWebBrowser embeds no browser engine: it shows
// the HTML it is given as plain text. As the real browser does, a page given with an address is
// loaded at that address, and Load(url) asks its RequestHandler's OnBeforeBrowse first, so a link
// click, Load(page address + href), can be driven in a run.
using System;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace CefSharp
{
    public interface IWebBrowser { }
    public interface IBrowser { }
    public interface IFrame { }
    public interface IResponse { }
    public interface IResponseFilter { }
    public interface ISslInfo { }
    public interface IRequestCallback { }
    public interface ISelectClientCertificateCallback { }
    public interface IAuthCallback : IDisposable { }

    public interface IRequest
    {
        string Url { get; }
    }

    public class Cookie { }

    public enum CefReturnValue { Continue }
    public enum CefErrorCode { }
    public enum CefTerminationStatus { }
    public enum UrlRequestStatus { }
    public enum WindowOpenDisposition { }

    public interface IRequestHandler
    {
        bool GetAuthCredentials(IWebBrowser browserControl, IBrowser browser, IFrame frame, bool isProxy, string host,
            int port, string realm, string scheme, IAuthCallback callback);
        IResponseFilter GetResourceResponseFilter(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, IResponse response);
        bool OnBeforeBrowse(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, bool isRedirect);
        CefReturnValue OnBeforeResourceLoad(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request,
            IRequestCallback callback);
        bool OnCertificateError(IWebBrowser browserControl, IBrowser browser, CefErrorCode errorCode, string requestUrl,
            ISslInfo sslInfo, IRequestCallback callback);
        bool OnOpenUrlFromTab(IWebBrowser browserControl, IBrowser browser, IFrame frame, string targetUrl,
            WindowOpenDisposition targetDisposition, bool userGesture);
        void OnPluginCrashed(IWebBrowser browserControl, IBrowser browser, string pluginPath);
        bool OnProtocolExecution(IWebBrowser browserControl, IBrowser browser, string url);
        bool OnQuotaRequest(IWebBrowser browserControl, IBrowser browser, string originUrl, long newSize, IRequestCallback callback);
        void OnRenderProcessTerminated(IWebBrowser browserControl, IBrowser browser, CefTerminationStatus status);
        void OnRenderViewReady(IWebBrowser browserControl, IBrowser browser);
        void OnResourceLoadComplete(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, IResponse response,
            UrlRequestStatus status, long receivedContentLength);
        bool OnResourceResponse(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, IResponse response);
        bool OnSelectClientCertificate(IWebBrowser browserControl, IBrowser browser, bool isProxy, string host, int port,
            X509Certificate2Collection certificates, ISelectClientCertificateCallback callback);
        bool CanGetCookies(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request);
        bool CanSetCookie(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, Cookie cookie);
        void OnResourceRedirect(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, IResponse response, ref string newUrl);
    }
}

namespace CefSharp.WinForms
{
    /// <summary>
    /// Shows, as read-only plain text, the HTML given to LoadHtml; Text returns what it shows.
    /// </summary>
    public class ChromiumWebBrowser : Control, IWebBrowser
    {
        private readonly TextBox view = new TextBox
        {
            Multiline = true,
            ReadOnly = true,
            WordWrap = true,
            ScrollBars = ScrollBars.Vertical,
            Dock = DockStyle.Fill
        };

        public IRequestHandler RequestHandler { get; set; }

        /// <summary>The address of the page shown: the last one LoadHtml or Load let through.</summary>
        public string Address { get; private set; }

        public ChromiumWebBrowser()
        {
            Controls.Add(view);
        }

        public override string Text
        {
            get { return view.Text; }
            set { view.Text = value; }
        }

        /// <summary>
        /// Asks RequestHandler.OnBeforeBrowse first; a true answer cancels the navigation. Otherwise the
        /// address becomes Address and is shown, since nothing is fetched.
        /// </summary>
        public void Load(string url)
        {
            if (RequestHandler != null &&
                RequestHandler.OnBeforeBrowse(this, null, null, new Request(url), false)) return;
            Address = url;
            Text = url;
        }

        /// <summary>Runs nothing: there is no script engine behind this stand-in.</summary>
        public void ExecuteScriptAsync(string methodName, params object[] args)
        {
        }

        /// <summary>Loads the HTML at the address, which becomes Address; shows the HTML as plain text.</summary>
        public void LoadHtml(string html, string url)
        {
            Address = url;
            Text = html;
        }

        private class Request : IRequest
        {
            public Request(string url) { Url = url; }
            public string Url { get; private set; }
        }
    }
}

namespace CefSharp.WinForms.Internals
{
    public static class ControlExtensions
    {
        /// <summary>Runs the action on the control's UI thread: through Invoke when required.</summary>
        public static void InvokeOnUiThreadIfRequired(this Control control, Action action)
        {
            if (control.InvokeRequired) control.Invoke(action);
            else action();
        }
    }
}
