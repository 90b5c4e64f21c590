using System.Windows.Forms;
using CefSharp.WinForms;

namespace EvvoVo
{
    /// <summary>
    /// Hosts the browser of a pane, a dialog or an ad, and keeps the pane's loading state: the
    /// verse, word, topic or search the page shows.
    /// </summary>
    public class Ctl_browser_chrome : UserControl
    {
        public ChromiumWebBrowser browser;
        private FrmMain frm;

        public bool isInitialized;
        public bool NoScroll;
        public bool NoReload;

        public string LoadingStateChapterIndex = string.Empty;
        public string LoadingStateExamineIndex = string.Empty;
        public string LoadingStateExamineIndexSave = string.Empty;
        public string LoadingStateTopicIndex = string.Empty;
        public string LoadingStateSearchIndex = string.Empty;
        public string LoadingStateOccuranceIndex = string.Empty;
        public string LoadingStateSearchDictionaryIndex = string.Empty;

        public Ctl_browser_chrome()
        {
            browser = new ChromiumWebBrowser { Dock = DockStyle.Fill };
            Controls.Add(browser);
        }

        /// <summary>
        /// Hands the browser's link clicks to a RequestHandler of the main form, once.
        /// </summary>
        public void LoadBrowser(FrmMain fm, bool noReload)
        {
            frm = fm;
            NoReload = noReload;
            browser.RequestHandler = new RequestHandler(fm, Parent == null ? Name : Parent.Name);
            isInitialized = true;
        }

        /// <summary>Loads the page at the local address, which RequestHandler lets load and strips from links.</summary>
        public void LoadHtml(string html)
        {
            browser.LoadHtml(html, C_GlobalVars.http_local_url);
        }

        /// <summary>
        /// Selects the page element with this id; it is scrolled into view unless NoScroll was set
        /// for this one call.
        /// </summary>
        public void HighlightSelection(string elementId)
        {
            if (!isInitialized) return;
            browser.ExecuteScriptAsync(NoScroll ? frm.c_Globals.javaSetFocused : frm.c_Globals.javaScrollView, elementId);
            NoScroll = false;
        }
    }
}
