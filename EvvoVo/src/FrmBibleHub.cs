using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoVo
{
    /// <summary>
    /// Floating form that loads the external reference page for the active Strong's number or the
    /// active verse. It hides rather than closes, and its tray entry brings it back.
    /// </summary>
    public class FrmBibleHub : FrmTrayForm
    {
        public enum BibleHubType { Strongs_Definition, Parallel }

        /// <summary>
        /// Placeholder: the reference site's addresses are not in the code. The Strong's number or
        /// the verse index is appended to it.
        /// </summary>
        private const string ReferenceBaseUrl = "https://reference.example/";


        public FrmBibleHub(FrmMain fm) : base(fm)
        {
            InitializeComponent();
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

        protected override string SavedRect
        {
            get { return frm.c_ihv.c_settings.BibleHubRect; }
            set { frm.c_ihv.c_settings.BibleHubRect = value; }
        }

        protected override string SavedPinned
        {
            get { return frm.c_ihv.c_settings.BibleHubPinned; }
            set { frm.c_ihv.c_settings.BibleHubPinned = value; }
        }

        protected override Control TrayEntry { get { return frm.c_Controls.TrayBibleHub; } }

        protected override void SetupTray()
        {
            // SetupTrayBibleHub builds its entry only while this flag is clear; clearing it
            // lets the entry come back after the user removed it from the tray.
            frm.c_Controls.SetupWasRun = false;
            frm.c_Controls.SetupTrayBibleHub(Text);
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
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TrayForm_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.TrayForm_VisibleChanged);
            this.Move += new System.EventHandler(this.TrayForm_Moved);
            this.Resize += new System.EventHandler(this.TrayForm_Moved);
            this.ResumeLayout(false);
        }

        internal Ctl_browser_chrome ctlBrowser;
    }
}
