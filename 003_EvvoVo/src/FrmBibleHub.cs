using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoVo
{
    /// <summary>
    /// Floating form that loads the external reference page for the active Strong's number or the
    /// active verse. It hides rather than closes, and its tray entry brings it back.
    /// </summary>
    public class FrmBibleHub : Form
    {
        public enum BibleHubType { Strongs_Definition, Parallel }

        /// <summary>
        /// Placeholder: the reference site's addresses are not in the code. The Strong's number or
        /// the verse index is appended to it.
        /// </summary>
        private const string ReferenceBaseUrl = "https://reference.example/";

        private readonly FrmMain frm;
        private bool layoutRestored;

        public FrmBibleHub(FrmMain fm)
        {
            InitializeComponent();
            frm = fm;
            // No LoadBrowser here: its RequestHandler cancels every address that carries no app
            // marker, so the external page would never load.
        }

        public void Setup(BibleHubType hubType)
        {
            RestoreLayout();
            if (hubType == BibleHubType.Parallel)
                ctlBrowser.browser.Load(ReferenceBaseUrl + frm.Verse_Active);
            else
                ctlBrowser.browser.Load(ReferenceBaseUrl + frm.c_ihv.Active_Strongs);
        }

        /// <summary>
        /// Runs once, before the first show: the saved rectangle (when it parses) and pin state.
        /// </summary>
        private void RestoreLayout()
        {
            if (layoutRestored) return;
            layoutRestored = true;
            try
            {
                Bounds = (Rectangle)new RectangleConverter().ConvertFromInvariantString(frm.c_ihv.c_settings.BibleHubRect);
                StartPosition = FormStartPosition.Manual;
            }
            catch
            {
                // An empty or unreadable value keeps the default position.
            }
            chkPin.Checked = frm.c_ihv.c_settings.BibleHubPinned == bool.TrueString;
        }

        private void FrmBibleHub_VisibleChanged(object sender, EventArgs e)
        {
            // The tray entry is built when the form is shown and no entry is in the tray, so a
            // toggle from the tray does not rebuild the entry that was clicked.
            if (Visible && (frm.c_Controls.TrayBibleHub == null || frm.c_Controls.TrayBibleHub.Parent == null))
            {
                // SetupTrayBibleHub builds its entry only while this flag is clear; clearing it
                // lets the entry come back after the user removed it from the tray.
                frm.c_Controls.SetupWasRun = false;
                frm.c_Controls.SetupTrayBibleHub(Text);
            }
        }

        private void FrmBibleHub_Moved(object sender, EventArgs e)
        {
            // Only while shown, so the designer layout and the restore never overwrite the setting.
            if (Visible)
                frm.c_ihv.c_settings.BibleHubRect = new RectangleConverter().ConvertToInvariantString(Bounds);
        }

        private void FrmBibleHub_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            frm.c_Controls.CloseTrayForm(this);
        }

        private void ChkPin_CheckedChanged(object sender, EventArgs e)
        {
            TopMost = chkPin.Checked;
            frm.c_ihv.c_settings.BibleHubPinned = chkPin.Checked.ToString();
        }

        private void InitializeComponent()
        {
            this.ctlBrowser = new Ctl_browser_chrome();
            this.chkPin = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // ctlBrowser
            // 
            this.ctlBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlBrowser.Location = new System.Drawing.Point(0, 24);
            this.ctlBrowser.Name = "ctlBrowser";
            this.ctlBrowser.Size = new System.Drawing.Size(800, 576);
            this.ctlBrowser.TabIndex = 1;
            // 
            // chkPin
            // 
            this.chkPin.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkPin.Location = new System.Drawing.Point(0, 0);
            this.chkPin.Name = "chkPin";
            this.chkPin.Size = new System.Drawing.Size(800, 24);
            this.chkPin.TabIndex = 0;
            this.chkPin.Text = "Pin on top";
            this.chkPin.CheckedChanged += new System.EventHandler(this.ChkPin_CheckedChanged);
            // 
            // FrmBibleHub
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.ctlBrowser);
            this.Controls.Add(this.chkPin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmBibleHub";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bible Hub";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBibleHub_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.FrmBibleHub_VisibleChanged);
            this.Move += new System.EventHandler(this.FrmBibleHub_Moved);
            this.Resize += new System.EventHandler(this.FrmBibleHub_Moved);
            this.ResumeLayout(false);
        }

        internal Ctl_browser_chrome ctlBrowser;
        internal System.Windows.Forms.CheckBox chkPin;
    }
}
