/*
 * Shows the welcome page in an embedded browser: the constructor loads
 * HTML_Help/welcome/index.html from the application folder and sets Escape and deactivation to
 * close the form, while the main form shows a wait cursor. Any exception during setup is swallowed
 * and skips the remaining steps, and the finally block then restores the arrow cursor.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace EvvoVo
{
    public partial class FrmWelcome : Form
    {
        private readonly FrmMain frm;

        public FrmWelcome(FrmMain fm)
        {
            try
            {
                InitializeComponent();
                frm = fm;
                frm.Cursor = Cursors.WaitCursor;
                if (frm.c_Controls.IsScale)
                {
                    // Gives the header a taller panel when the main form is scaled.
                    splitContainer1.SplitterDistance = 75;
                }
                DoubleBuffered = true;
                UpdateStyles();
                ctlBrowser.LoadBrowser(frm, false);
                string html = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HTML_Help/welcome/index.html"));
                ctlBrowser.LoadHtml(html);
                Cmd_Close.cmd_UserControl.Focus();
                CancelButton = Cmd_Close.cmd_UserControl;
                base.Deactivate += delegate
                {
                    Close();
                };
            }
            catch
            {
            }
            finally
            {
                frm.Cursor = Cursors.Arrow;
            }
        }

        private void Cmd_Close_Click(object sender, EventArgs e)
        {
            CancelButton = null;
            Close();
            Dispose();
        }
    }
}
