using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Text;

namespace EvvoVo
{

    public class Ctl_AdUpgradeExtras
        : UserControl
    {
        private IContainer components;
        internal Timer TimerAd;
        private Ctl_DropShadowPanel ctl_DropShadowPanel1;
        private Ctl_browser_chrome ctlBrowser;
        private int TimerCount;

        internal string ToolTip = Global.EmptyString;
        internal Ctl_ImageButton cmd_Cancel;
        internal string DaysFree = Global.EmptyString;
        internal string WebPage = Global.EmptyString;

        private readonly FrmMain frm;

        public Ctl_AdUpgradeExtras( FrmMain fm ) // Constructor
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

            if (this.Visible)  // controls are created first time displayed). Here are visibility changed all the time
            {
                // Keeps the close button 7 pixels from the right edge after a resize; at the
                // designed width of 193 and a button width of 20, it lands at x 166.
                cmd_Cancel.Location = new Point(this.Width - cmd_Cancel.Width - 7, 3);

                var c_Html = new ElreRen.HtmlBuilder();
                string html;
                // The header text from HtmlBuilder comes first, and the part appended below ends
                // with the closing body tag. The page is rebuilt on every showing.
                string html_body = c_Html.Header_HTML(false, 14);
                var sb = new StringBuilder();
                sb.Append(@"<a href=""remote://upgrade"">");
                sb.Append("Upgrade ElreRen ApS+");
                sb.Append("</a><br>");
                sb.Append(@"<img src=""you.ico""><br>");
                sb.Append("</body>");
                html_body += sb.ToString();
 
                html = html_body;
                ctlBrowser.LoadHtml(html);
 
            }
        }

        private void TimerAd_Tick(Object sender, EventArgs e)
        {
            // Counts down once per 1000 ms interval; hiding happens on the tick that takes
            // TimerCount below 1.
            TimerCount -= 1;
            if (TimerCount < 1)
            {
                TimerAd.Enabled = false;
                this.Visible = false;
            }
        }
        private void cmd_Cancel_Click(Object sender, EventArgs e)
        {
            this.Visible = false;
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
            this.cmd_Cancel = new Ctl_ImageButton();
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
            this.ctl_DropShadowPanel1.Controls.Add(this.cmd_Cancel);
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
            // cmd_Cancel
            // 
            this.cmd_Cancel.BackColor = Color.Transparent;
            this.cmd_Cancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.cmd_Cancel.Image_Group_IsDefault = false;
            this.cmd_Cancel.Image_Group_Name = "Image_Group";
            this.cmd_Cancel.ImageButton = EvvoVo.Properties.Resources.close;
            this.cmd_Cancel.ImageButton_High = EvvoVo.Properties.Resources.close_hi;
            this.cmd_Cancel.Location = new Point(170, 3);
            this.cmd_Cancel.Name = "cmd_Cancel";
            this.cmd_Cancel.Size = new Size(20, 18);
            this.cmd_Cancel.TabIndex = 28;
            this.cmd_Cancel.Text_Button = "";
            this.cmd_Cancel.Text_Color = Color.Black;
            this.cmd_Cancel.Text_Tooltip = "";
            this.cmd_Cancel.Click += new EventHandler(this.cmd_Cancel_Click);
            // 
            // Ctl_AdUpgradeExtras
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ctl_DropShadowPanel1);
            this.Name = "Ctl_AdUpgradeExtras";
            this.Size = new Size(193, 160);
            this.VisibleChanged += new EventHandler(this.Ctl_AdFreeTrial_VisibleChanged);
            this.ctl_DropShadowPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
