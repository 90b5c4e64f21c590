/*
 * Shows a timed HTML notice. Each time the control becomes visible, it reads the page named by
 * WebPage from the writable folder, fills in its placeholders and loads it into the embedded
 * browser. It then starts a one-second timer that hides the control again after eight ticks.
 * Hiding clears the main form's CancelButton and sends the control behind its siblings. WebPage,
 * DaysFree and ToolTip need to be set before the control is shown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace EvvoVo
{

    public class Ctl_AdFreeTrial
        : UserControl
    {
        private IContainer components;
        internal Timer TimerAd;
        private Ctl_DropShadowPanel ctl_DropShadowPanel1;
        private Ctl_browser_chrome ctlBrowser;
        private int TimerCount;

        internal string ToolTip = Global.EmptyString;
        internal string DaysFree = Global.EmptyString;
        internal string WebPage = Global.EmptyString;

        private readonly FrmMain frm;

        /// <summary>
        /// The browser is loaded once here; each later showing only replaces its HTML.
        /// </summary>
        public Ctl_AdFreeTrial( FrmMain fm ) // Constructor
        {
            InitializeComponent();
            this.frm = fm;
            DoubleBuffered = true;
            UpdateStyles();
            this.BackColor = Color.Transparent;
            ctlBrowser.LoadBrowser(frm, false);
        }

        private void Ctl_AdFreeTrial_VisibleChanged(Object sender, EventArgs e)
        {
            if (this.Visible)
            {
                if (!frm.ads_disabled)
                {
                    frm.ads_disabled = true;  // so browser doesn't get some ads debug might send back
                    string x = File.ReadAllText(frm.c_Globals.Path_Name_Writable + @"\" + WebPage);
                    frm.ads_disabled = false;

                    if (ToolTip == Global.EmptyString)
                    {
                        ToolTip = "Click to upgrade";
                    }
                    // The placeholders are plain text. Every SEVEN becomes DaysFree and every
                    // LINKSTRING becomes ToolTip, so a page without them loads unchanged.
                    x = x.Replace("SEVEN", DaysFree);
                    ctlBrowser.LoadHtml(x.Replace("LINKSTRING", ToolTip));
                }
                // This runs even when ads are disabled and no page was loaded, so the control
                // still closes itself after the countdown.
                TimerAd.Enabled = true;
                TimerCount = 8;
            }
            else
            {
                frm.CancelButton = null;
                this.SendToBack();
            }
        }

        private void TimerAd_Tick(Object sender, EventArgs e)
        {
            // Trace: TimerCount starts at 8, so the eighth tick takes it to 0, stops the timer and
            // hides the control, which raises VisibleChanged again.
            TimerCount -= 1;
            if (TimerCount < 1)
            {
                TimerAd.Enabled = false;
                this.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.TimerAd = new Timer(this.components);
            this.ctl_DropShadowPanel1 = new Ctl_DropShadowPanel();
            this.ctlBrowser = new Ctl_browser_chrome();
            this.ctl_DropShadowPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TimerAd
            // 
            this.TimerAd.Interval = 1000;
            this.TimerAd.Tick += new EventHandler(this.TimerAd_Tick);
            // 
            // ctl_DropShadowPanel1
            // 
            this.ctl_DropShadowPanel1.BackColor = Color.Transparent;
            this.ctl_DropShadowPanel1.BorderColor = Color.White;
            this.ctl_DropShadowPanel1.Controls.Add(this.ctlBrowser);
            this.ctl_DropShadowPanel1.Dock = DockStyle.Fill;
            this.ctl_DropShadowPanel1.GradientEndColor = Color.DarkGray;
            this.ctl_DropShadowPanel1.GradientStartColor = Color.WhiteSmoke;
            this.ctl_DropShadowPanel1.Image = null;
            this.ctl_DropShadowPanel1.ImageLocation = new Point(4, 4);
            this.ctl_DropShadowPanel1.Location = new Point(0, 0);
            this.ctl_DropShadowPanel1.Name = "ctl_DropShadowPanel1";
            this.ctl_DropShadowPanel1.Shad_ShadowColor = Color.Black;
            this.ctl_DropShadowPanel1.Size = new Size(193, 160);
            this.ctl_DropShadowPanel1.TabIndex = 1;
            // 
            // ctlBrowser
            // 
            this.ctlBrowser.Dock = DockStyle.Fill;
            this.ctlBrowser.Location = new Point(0, 0);
            this.ctlBrowser.Name = "ctlBrowser";
            this.ctlBrowser.Padding = new Padding(5);
            this.ctlBrowser.Size = new Size(193, 160);
            this.ctlBrowser.TabIndex = 3;
            // 
            // Ctl_AdFreeTrial
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ctl_DropShadowPanel1);
            this.Name = "Ctl_AdFreeTrial";
            this.Size = new Size(193, 160);
            this.VisibleChanged += new EventHandler(this.Ctl_AdFreeTrial_VisibleChanged);
            this.ctl_DropShadowPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

}
