/*
 * Hooks the window procedure of a given native widget host handle so that each message, after
 * default handling, is handed to a callback until the browser control's handle is destroyed.
 */
using System;
using System.Windows.Forms;

namespace EvvoVo
{
    /// <summary>
    /// Chrome Widget Message Interceptor
    /// </summary>
    internal class ChromeWidgetMessageInterceptor : NativeWindow
    {
        System.Action<Message> forwardAction;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChromeWidgetMessageInterceptor"/> class.
        /// </summary>
        /// <param name="browser">browser.</param>
        /// <param name="chromeWidgetHostHandle">chromeWidgetHostHandle.</param>
        /// <param name="forwardAction">forwardAction.</param>
        internal ChromeWidgetMessageInterceptor(Control browser, IntPtr chromeWidgetHostHandle, System.Action<Message> forwardAction)
        {
            // Subclasses the existing window by its handle; the handle is released again when the
            // browser's handle is destroyed.
            AssignHandle(chromeWidgetHostHandle);
            browser.HandleDestroyed += BrowserHandleDestroyed;
            this.forwardAction = forwardAction;
        }

        private void BrowserHandleDestroyed(object sender, EventArgs e)
        {
            ReleaseHandle();
            ((Control)sender).HandleDestroyed -= BrowserHandleDestroyed;
            // Clearing the callback stops any message that still arrives from being forwarded.
            forwardAction = null;
        }

        protected override void WndProc(ref Message m)
        {
            // The callback receives a copy of the message after default processing, so it cannot
            // change the result.
            base.WndProc(ref m);

            if(forwardAction != null)
            {
                forwardAction(m);
            }
        }
    }
}
