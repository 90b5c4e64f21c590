/*
 * Handles Chromium request events for an embedded browser, mostly by letting them go ahead with
 * default or fixed answers. The one active hook is OnBeforeBrowse. It lets the local start page
 * and some matched URLs load, and hands certain links to the operating system. Every other URL
 * becomes an in-app action: it strips the local prefix, reads a three-character code, clears the
 * form's controls and calls the matching method on one of FrmMain's child controls, always on the
 * UI thread. The form passed to the constructor is the state the dispatch depends on.
 */
using CefSharp;
using CefSharp.WinForms;
using CefSharp.WinForms.Internals;
using System;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace EvvoVo
{
    /// <summary>
    /// Implements the IRequestHandler callbacks. All but OnBeforeBrowse return a fixed answer, do
    /// nothing, or only dispose a callback.
    /// </summary>
    public class RequestHandler : IRequestHandler
    {
        /// <summary>
        /// Form whose child controls (ctlXref, ctlExamine, ctlVerse, ctlDefinition) receive the
        /// actions decoded in OnBeforeBrowse. Its c_Globals also supplies the prefix for the
        /// external-link test.
        /// </summary>
        private readonly FrmMain frm;
        private string ParentName;

        /// <summary>
        /// The form must be set before the first navigation, because OnBeforeBrowse dereferences it
        /// for every URL that passes the first check.
        /// </summary>
        public RequestHandler(FrmMain fm, string parent)
        {
            frm = fm;
            ParentName = parent;
        }

        /// <summary>
        /// Disposing the callback without continuing it and returning false cancels every
        /// authentication challenge, from a server or a proxy, instead of answering it.
        /// </summary>
        public bool GetAuthCredentials(IWebBrowser browserControl, IBrowser browser, IFrame frame, bool isProxy, string host,
            int port, string realm, string scheme, IAuthCallback callback)
        {
            callback.Dispose();
            return false;
        }

        /// <summary>
        /// Returning null attaches no filter, so response bodies reach the page unchanged.
        /// </summary>
        public IResponseFilter GetResourceResponseFilter(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, IResponse response)
        {
            return null;
        }

        /// <summary>
        /// Returning false lets Chromium load the URL and returning true cancels it. The checks run
        /// in a fixed order: the exact local URL loads, external links are opened outside and
        /// cancelled, and URLs containing either marker load. Anything else is treated as an in-app
        /// link and cancelled, even when no code matches.
        /// </summary>
        public bool OnBeforeBrowse(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request,
            bool isRedirect)
        {
            try
            {

                // This is an exact match only, so the local URL with anything appended falls
                // through to the code dispatch below.
                if (request.Url == C_GlobalVars.http_local_url) return false;

                if (request.Url.StartsWith(frm.c_Globals.http_info_elreren + EvvoVo.ha.hk.G()) || 
                    request.Url == EvvoVo.ha.hk.be())
                {
                    // Process.Start with a URL string hands it to the shell's default handler, so
                    // these links open outside the embedded browser while the true return keeps
                    // them from loading inside it.
                    Process.Start(request.Url);
                    return true;
                }

                // The URL is upper-cased before the Contains test, so letter case in the URL
                // itself does not change the result.
                if (request.Url.ToUpper().Contains(EvvoVo.ha.hk.bF()) || 
                    request.Url.ToUpper().Contains(EvvoVo.ha.hk.bf())) return false;

                // Swaps the local URL prefix for hk.a(). The first three characters then choose
                // the view and the rest is its argument. For example "ABCxyz" gives "ABC" and
                // "xyz". A string shorter than three characters makes Substring throw, and the
                // catch below passes that on.
                var url = request.Url.Replace(C_GlobalVars.http_local_url, EvvoVo.ha.hk.a());
                var linkCode = url.Substring(0, 3);
                var linkArgument = url.Substring(3, url.Length - 3);

                // Handler callbacks can arrive on a thread other than the form's, so every form
                // call below is marshalled through this control.
                var chromeBrowser = browserControl as ChromiumWebBrowser;
                // Clearing runs before the action for the matched code, so the form is reset even
                // when no code below matches.
                chromeBrowser.InvokeOnUiThreadIfRequired(() =>
                {
                    frm.ClearControls();
                });

                // Codes are compared exactly and in this order, and the first match wins. Some
                // codes form pairs that call the same method with false and then true: bg/bI for
                // chapters, bH/bi for examine, and bh/bj for definitions.
                if (linkCode == EvvoVo.ha.hk.bG())
                {
                    chromeBrowser.InvokeOnUiThreadIfRequired(() =>
                    {
                        frm.ctlXref.LoadTranslateAs(linkArgument);
                    });
                }
                else if (linkCode == EvvoVo.ha.hk.Bw())
                {
                    chromeBrowser.InvokeOnUiThreadIfRequired(() =>
                    {
                        frm.ctlExamine.BrowserChapterClick(linkArgument);
                    });
                }
                else if (linkCode == EvvoVo.ha.hk.bg())
                {
                    chromeBrowser.InvokeOnUiThreadIfRequired(() =>
                    {
                        frm.ctlVerse.LoadNextPrevChapter(linkArgument, false);
                    });
                }
                else if (linkCode == EvvoVo.ha.hk.bH())
                {
                    chromeBrowser.InvokeOnUiThreadIfRequired(() =>
                    {
                        // This action takes no argument, so linkArgument is not used here.
                        frm.ctlExamine.BrowserExamineNextPrev(false);
                    });
                }
                else if (linkCode == EvvoVo.ha.hk.bh())
                {
                    chromeBrowser.InvokeOnUiThreadIfRequired(() =>
                    {
                        frm.ctlDefinition.BrowserDefinitionNextPrev(linkArgument, false);
                    });
                }
                else if (linkCode == EvvoVo.ha.hk.bI())
                {
                    chromeBrowser.InvokeOnUiThreadIfRequired(() =>
                    {
                        frm.ctlVerse.LoadNextPrevChapter(linkArgument, true);
                    });
                }
                else if (linkCode == EvvoVo.ha.hk.bi())
                {
                    chromeBrowser.InvokeOnUiThreadIfRequired(() =>
                    {
                        frm.ctlExamine.BrowserExamineNextPrev(true);
                    });
                }
                else if (linkCode == EvvoVo.ha.hk.bJ())
                {
                    chromeBrowser.InvokeOnUiThreadIfRequired(() =>
                    {
                        // Makes the same call as the hk.bi() branch above.
                        frm.ctlExamine.BrowserExamineNextPrev(true);
                    });
                }
                else if (linkCode == EvvoVo.ha.hk.bj())
                {
                    chromeBrowser.InvokeOnUiThreadIfRequired(() =>
                    {
                        frm.ctlDefinition.BrowserDefinitionNextPrev(linkArgument, true);
                    });
                }
                else if (linkCode == EvvoVo.ha.hk.Bx())
                {
                    chromeBrowser.InvokeOnUiThreadIfRequired(() =>
                    {
                        frm.ctlExamine.BrowserExamineClick(linkArgument);
                    });
                }
                else if (linkCode == EvvoVo.ha.hk.BY())
                {
                    chromeBrowser.InvokeOnUiThreadIfRequired(() =>
                    {
                        frm.ctlExamine.BrowserTopicClick(linkArgument);
                    });
                }
                else if (linkCode == EvvoVo.ha.hk.Bz())
                {
                    chromeBrowser.InvokeOnUiThreadIfRequired(() =>
                    {
                        frm.ctlXref.BrowserTopicOccuranceClick(linkArgument);
                    });
                }
                else if (linkCode == EvvoVo.ha.hk.bK())
                {
                    chromeBrowser.InvokeOnUiThreadIfRequired(() =>
                    {
                        frm.ctlXref.BrowserTopicHighlightClick(linkArgument);
                    });
                }
                else if (linkCode == EvvoVo.ha.hk.BZ())
                {
                    chromeBrowser.InvokeOnUiThreadIfRequired(() =>
                    {
                        frm.ctlXref.BrowserOccuranceClick(linkArgument);
                    });
                }
                else if (linkCode == EvvoVo.ha.hk.bL())
                {
                    chromeBrowser.InvokeOnUiThreadIfRequired(() =>
                    {
                        frm.ctlDefinition.BrowserDefinitionClick(linkArgument);
                    });
                }
                else if (linkCode == EvvoVo.ha.hk.By())
                {
                    chromeBrowser.InvokeOnUiThreadIfRequired(() =>
                    {
                        frm.ctlExamine.BrowserSearchClick(linkArgument);
                    });
                }
                else if (linkCode == EvvoVo.ha.hk.BX())
                {
                    chromeBrowser.InvokeOnUiThreadIfRequired(() =>
                    {
                        // Makes the same call as the hk.bL() branch above.
                        frm.ctlDefinition.BrowserDefinitionClick(linkArgument);
                    });
                }
                else if (linkCode == EvvoVo.ha.hk.bk())
                {
                    chromeBrowser.InvokeOnUiThreadIfRequired(() =>
                    {
                        // The argument here is the remainder after the three-character code, not
                        // the full request URL.
                        frm.NavigateExternalUrl(linkArgument);
                    });
                }

            }
            catch
            {
                // Rethrows with the original stack trace, so any exception, including one from
                // Substring, reaches the caller of OnBeforeBrowse unchanged.
                throw;
            }

            // Reached for every in-app link, matched or not, so Chromium loads none of them.
            return true;
        }

        public CefReturnValue OnBeforeResourceLoad(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request,
                      IRequestCallback callback)
        {
            // Continue lets every resource load at once without waiting on the callback.
            return CefReturnValue.Continue;
        }

        public bool OnCertificateError(IWebBrowser browserControl, IBrowser browser, CefErrorCode errorCode, string requestUrl,
            ISslInfo sslInfo, IRequestCallback callback)
        {
            // Returning false cancels any request whose certificate fails validation.
            return false;
        }

        public bool OnOpenUrlFromTab(IWebBrowser browserControl, IBrowser browser, IFrame frame, string targetUrl,
            WindowOpenDisposition targetDisposition, bool userGesture)
        {
            // Returning false lets the navigation go ahead in the source browser.
            return false;
        }

        public void OnPluginCrashed(IWebBrowser browserControl, IBrowser browser, string pluginPath)
        {
        }

        public bool OnProtocolExecution(IWebBrowser browserControl, IBrowser browser, string url)
        {
            // Returning false means URLs with unhandled protocols are not launched externally.
            return false;
        }

        public bool OnQuotaRequest(IWebBrowser browserControl, IBrowser browser, string originUrl, long newSize, IRequestCallback callback)
        {
            // Returning false cancels each quota request immediately.
            return false;
        }

        public void OnRenderProcessTerminated(IWebBrowser browserControl, IBrowser browser, CefTerminationStatus status)
        {
        }

        public void OnRenderViewReady(IWebBrowser browserControl, IBrowser browser)
        {
        }

        public void OnResourceLoadComplete(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, IResponse response,
            UrlRequestStatus status, long receivedContentLength)
        {
        }

        public bool OnResourceResponse(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, IResponse response)
        {
            // Returning false lets each response continue without modifying or restarting the
            // request.
            return false;
        }

        public bool OnSelectClientCertificate(IWebBrowser browserControl, IBrowser browser, bool isProxy, string host, int port,
          X509Certificate2Collection certificates, ISelectClientCertificateCallback callback)
        {
            return false;
        }

        public bool CanGetCookies(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request)
        {
            // Cookies may be read for every request.
            return true;
        }

        public bool CanSetCookie(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, Cookie cookie)
        {
            // Every cookie is accepted, and its fields are not inspected.
            return true;
        }

        public void OnResourceRedirect(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, IResponse response, ref string newUrl)
        {
        }
    }
}
