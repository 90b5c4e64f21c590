using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoVo
{
    /// <summary>
    /// Floating form that shows the Strong's entry of the active word, or the result of a dictionary
    /// search. It hides rather than closes, and its tray entry brings it back.
    /// </summary>
    public class FrmGreekInspector : FrmTrayForm
    {

        public FrmGreekInspector(FrmMain fm) : base(fm)
        {
            InitializeComponent();
            ctlBrowser.LoadBrowser(frm, false);
        }

        /// <summary>
        /// Shows the entry of frm.c_ihv.Active_Strongs. Every caller passes false; the flag has no
        /// meaning here.
        /// </summary>
        public void Setup(bool noReload)
        {
            RestoreLayout();
            string strongs = frm.c_ihv.Active_Strongs;
            // LoadDefinitionStrongs throws on an empty number, so nothing is shown until a word is
            // active.
            ctlBrowser.LoadHtml(string.IsNullOrEmpty(strongs) ? string.Empty : frm.c_ihv.LoadDefinitionStrongs(strongs));
        }

        /// <summary>
        /// Shows the dictionary search for the text in the main form's dictionary find box. Every
        /// caller passes false; the flag has no meaning here.
        /// </summary>
        public void SetupSearch(bool noReload)
        {
            RestoreLayout();
            string find = frm.TxtFind_Dict.Text.Trim();
            ctlBrowser.LoadHtml(find.Length == 0 ? string.Empty : frm.c_ihv.FindDefinition(find));
        }

        protected override string SavedRect
        {
            get { return frm.c_ihv.c_settings.GreekInspectorRect; }
            set { frm.c_ihv.c_settings.GreekInspectorRect = value; }
        }

        protected override string SavedPinned
        {
            get { return frm.c_ihv.c_settings.GreekInspectorPinned; }
            set { frm.c_ihv.c_settings.GreekInspectorPinned = value; }
        }

        protected override Control TrayEntry { get { return frm.c_Controls.TrayGreekInspector; } }

        protected override void SetupTray()
        {
            frm.c_Controls.SetupTrayGreekInspector(Text);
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
            this.ctlBrowser.Size = new System.Drawing.Size(460, 456);
            this.ctlBrowser.TabIndex = 1;
            // 
            // chkPin
            // 
            this.chkPin.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkPin.Location = new System.Drawing.Point(0, 0);
            this.chkPin.Name = "chkPin";
            this.chkPin.Size = new System.Drawing.Size(460, 24);
            this.chkPin.TabIndex = 0;
            this.chkPin.Text = "Pin on top";
            this.chkPin.CheckedChanged += new System.EventHandler(this.ChkPin_CheckedChanged);
            // 
            // FrmGreekInspector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 480);
            this.Controls.Add(this.ctlBrowser);
            this.Controls.Add(this.chkPin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmGreekInspector";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Greek Inspector";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TrayForm_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.TrayForm_VisibleChanged);
            this.Move += new System.EventHandler(this.TrayForm_Moved);
            this.Resize += new System.EventHandler(this.TrayForm_Moved);
            this.ResumeLayout(false);
        }

        internal Ctl_browser_chrome ctlBrowser;
    }
}
