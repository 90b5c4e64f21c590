using System.Windows.Forms;
using ElreRen;

namespace EvvoVo
{
    partial class CtlVerse : System.Windows.Forms.UserControl
    {

        //UserControl overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        private Ctl_DropShadowPanel ctlVerse_parent;
        internal System.Windows.Forms.ToolStrip TsChapter;
        internal ToolStripButton tb_Home;
        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
        internal System.Windows.Forms.ToolStripButton Tb_PriorChapter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        internal System.Windows.Forms.ToolStripButton Tb_NextChapter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        public System.Windows.Forms.ToolStripLabel lblAdded;
        internal System.Windows.Forms.ToolStripButton tb_PriorVerse;
        internal System.Windows.Forms.ToolStripButton tb_NextVerse;
        private Ctl_DropShadowPanel ctl_DropShadowPanel2;
        internal System.Windows.Forms.ToolStripButton Tb_History;
        internal System.Windows.Forms.ToolStripButton Cmd_BookMarkAdd;
        internal System.Windows.Forms.ToolStripButton CmdBookSel;
        internal System.Windows.Forms.ToolStripButton CmdBook4;
        public System.Windows.Forms.ToolStripButton CmdBook0;
        internal System.Windows.Forms.ToolStripButton CmdBook1;
        internal System.Windows.Forms.ToolStripButton CmdBook2;
        internal System.Windows.Forms.ToolStripButton CmdBook3;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.ctlChapter_Panel = new System.Windows.Forms.SplitContainer();
            this.ctl_DropShadowPanel2 = new Ctl_DropShadowPanel();
            this.TsChapter = new System.Windows.Forms.ToolStrip();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.lblAdded = new System.Windows.Forms.ToolStripLabel();
            this.ctlVerse_parent = new Ctl_DropShadowPanel();
            this.browser = new Ctl_browser_chrome();
            this.Tb_History = new System.Windows.Forms.ToolStripButton();
            this.Tb_PriorChapter = new System.Windows.Forms.ToolStripButton();
            this.tb_PriorVerse = new System.Windows.Forms.ToolStripButton();
            this.tb_Home = new System.Windows.Forms.ToolStripButton();
            this.tb_NextVerse = new System.Windows.Forms.ToolStripButton();
            this.Tb_NextChapter = new System.Windows.Forms.ToolStripButton();
            this.Cmd_BookMarkAdd = new System.Windows.Forms.ToolStripButton();
            this.CmdBookSel = new System.Windows.Forms.ToolStripButton();
            this.CmdBook0 = new System.Windows.Forms.ToolStripButton();
            this.CmdBook1 = new System.Windows.Forms.ToolStripButton();
            this.CmdBook2 = new System.Windows.Forms.ToolStripButton();
            this.CmdBook3 = new System.Windows.Forms.ToolStripButton();
            this.CmdBook4 = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)this.ctlChapter_Panel).BeginInit();
            this.ctlChapter_Panel.Panel1.SuspendLayout();
            this.ctlChapter_Panel.Panel2.SuspendLayout();
            this.ctlChapter_Panel.SuspendLayout();
            this.ctl_DropShadowPanel2.SuspendLayout();
            this.TsChapter.SuspendLayout();
            this.ctlVerse_parent.SuspendLayout();
            this.SuspendLayout();
            //
            //ctlChapter_Panel
            //
            this.ctlChapter_Panel.BackColor = System.Drawing.Color.Transparent;
            this.ctlChapter_Panel.Dock = DockStyle.Fill;
            this.ctlChapter_Panel.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.ctlChapter_Panel.IsSplitterFixed = true;
            this.ctlChapter_Panel.Location = new System.Drawing.Point(0, 0);
            this.ctlChapter_Panel.Name = ha.hk.FJ();
            //
            //ctlChapter_Panel.Panel1
            //
            this.ctlChapter_Panel.Panel1.Controls.Add(this.ctl_DropShadowPanel2);
            this.ctlChapter_Panel.Panel1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            //
            //ctlChapter_Panel.Panel2
            //
            this.ctlChapter_Panel.Panel2.Controls.Add(this.ctlVerse_parent);
            this.ctlChapter_Panel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.ctlChapter_Panel.Size = new System.Drawing.Size(529, 413);
            this.ctlChapter_Panel.SplitterDistance = 30;
            this.ctlChapter_Panel.TabIndex = 1;
            //
            //ctl_DropShadowPanel2
            //
            this.ctl_DropShadowPanel2.BackColor = System.Drawing.Color.Transparent;
            this.ctl_DropShadowPanel2.BorderColor = System.Drawing.Color.White;
            this.ctl_DropShadowPanel2.BorderWidth = 0;
            this.ctl_DropShadowPanel2.Controls.Add(this.TsChapter);
            this.ctl_DropShadowPanel2.Dock = DockStyle.Fill;
            this.ctl_DropShadowPanel2.GradientEndColor = System.Drawing.Color.LightGray;
            this.ctl_DropShadowPanel2.GradientStartColor = System.Drawing.Color.White;
            this.ctl_DropShadowPanel2.Image = null;
            this.ctl_DropShadowPanel2.ImageLocation = new System.Drawing.Point(4, 4);
            this.ctl_DropShadowPanel2.Location = new System.Drawing.Point(0, 0);
            this.ctl_DropShadowPanel2.Name = ha.hk.at();
            this.ctl_DropShadowPanel2.Shad_ShadowColor = System.Drawing.Color.Black;
            this.ctl_DropShadowPanel2.Size = new System.Drawing.Size(527, 30);
            this.ctl_DropShadowPanel2.TabIndex = 41;
            //
            //TsChapter
            //
            this.TsChapter.BackColor = System.Drawing.Color.Transparent;
            this.TsChapter.Dock = DockStyle.Fill;
            this.TsChapter.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.TsChapter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Tb_History,
            this.ToolStripSeparator1,
            this.Tb_PriorChapter,
            this.tb_PriorVerse,
            this.toolStripSeparator3,
            this.tb_Home,
            this.tb_NextVerse,
            this.toolStripSeparator2,
            this.Tb_NextChapter,
            this.toolStripSeparator4,
            this.Cmd_BookMarkAdd,
            this.CmdBookSel,
            this.CmdBook0,
            this.CmdBook1,
            this.CmdBook2,
            this.CmdBook3,
            this.CmdBook4,
            this.lblAdded});
            this.TsChapter.Location = new System.Drawing.Point(0, 0);
            this.TsChapter.Name = ha.hk.Fj();
            this.TsChapter.Padding = new System.Windows.Forms.Padding(0);
            this.TsChapter.Size = new System.Drawing.Size(527, 30);
            this.TsChapter.TabIndex = 0;
            //
            //ToolStripSeparator1
            //
            this.ToolStripSeparator1.Name = ha.hk.En();
            this.ToolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            //
            //toolStripSeparator3
            //
            this.toolStripSeparator3.Name = ha.hk.Ei();
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 30);
            //
            //toolStripSeparator2
            //
            this.toolStripSeparator2.Name = ha.hk.Ep();
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 30);
            //
            //toolStripSeparator4
            //
            this.toolStripSeparator4.Name = ha.hk.Ek();
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 30);
            //
            //lblAdded
            //
            this.lblAdded.Name = ha.hk.FK();
            this.lblAdded.Size = new System.Drawing.Size(0, 27);
            //
            //ctlVerse_parent
            //
            this.ctlVerse_parent.BackColor = System.Drawing.Color.Transparent;
            this.ctlVerse_parent.BorderColor = System.Drawing.Color.White;
            this.ctlVerse_parent.BorderWidth = 0;
            this.ctlVerse_parent.Controls.Add(this.browser);
            this.ctlVerse_parent.Dock = DockStyle.Fill;
            this.ctlVerse_parent.GradientEndColor = System.Drawing.Color.Silver;
            this.ctlVerse_parent.GradientStartColor = System.Drawing.Color.White;
            this.ctlVerse_parent.Image = null;
            this.ctlVerse_parent.ImageLocation = new System.Drawing.Point(4, 4);
            this.ctlVerse_parent.Location = new System.Drawing.Point(0, 0);
            this.ctlVerse_parent.Name = ha.hk.bN();
            this.ctlVerse_parent.Padding = new System.Windows.Forms.Padding(3);
            this.ctlVerse_parent.Shad_ShadowColor = System.Drawing.Color.Black;
            this.ctlVerse_parent.ShadowOffSet = 5;
            this.ctlVerse_parent.Size = new System.Drawing.Size(529, 379);
            this.ctlVerse_parent.TabIndex = 40;
            //
            //browser
            //
            this.browser.BackColor = System.Drawing.Color.Transparent;
            this.browser.Dock = DockStyle.Fill;
            this.browser.Location = new System.Drawing.Point(3, 3);
            this.browser.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.browser.Name = ha.hk.Fk();
            this.browser.Size = new System.Drawing.Size(523, 373);
            this.browser.TabIndex = 0;
            //
            //Tb_History
            //
            this.Tb_History.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Tb_History.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tb_History.Image = Properties.Resources.history24;
            this.Tb_History.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Tb_History.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Tb_History.ImageTransparentColor = System.Drawing.Color.White;
            this.Tb_History.Name = ha.hk.FL();
            this.Tb_History.Size = new System.Drawing.Size(26, 27);
            this.Tb_History.Text = ha.hk.Fl();
            this.Tb_History.ToolTipText = ha.hk.FM();
            this.Tb_History.Click += new System.EventHandler(Tb_History_Click);
            //
            //Tb_PriorChapter
            //
            this.Tb_PriorChapter.Image = Properties.Resources.arrow_left_double24;
            this.Tb_PriorChapter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Tb_PriorChapter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Tb_PriorChapter.Name = ha.hk.Fm();
            this.Tb_PriorChapter.Size = new System.Drawing.Size(26, 27);
            this.Tb_PriorChapter.ToolTipText = ha.hk.bP();
            this.Tb_PriorChapter.Click += new System.EventHandler(Tb_PriorChapter_Click);
            //
            //tb_PriorVerse
            //
            this.tb_PriorVerse.Image = Properties.Resources.arrow_left_single24;
            this.tb_PriorVerse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tb_PriorVerse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tb_PriorVerse.Name = ha.hk.FN();
            this.tb_PriorVerse.Size = new System.Drawing.Size(26, 27);
            this.tb_PriorVerse.ToolTipText = ha.hk.bR();
            this.tb_PriorVerse.Click += new System.EventHandler(Tb_PriorVerse_Click);
            //
            //tb_Home
            //
            this.tb_Home.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tb_Home.Image = Properties.Resources.home_new24;
            this.tb_Home.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tb_Home.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tb_Home.Name = ha.hk.Fn();
            this.tb_Home.Size = new System.Drawing.Size(26, 27);
            this.tb_Home.Click += new System.EventHandler(Tb_Home_Click);
            //
            //tb_NextVerse
            //
            this.tb_NextVerse.Image = Properties.Resources.arrow_right_single24;
            this.tb_NextVerse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tb_NextVerse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tb_NextVerse.Name = ha.hk.FO();
            this.tb_NextVerse.Size = new System.Drawing.Size(26, 27);
            this.tb_NextVerse.ToolTipText = ha.hk.bq();
            this.tb_NextVerse.Click += new System.EventHandler(Tb_NextVerse_Click);
            //
            //Tb_NextChapter
            //
            this.Tb_NextChapter.Image = Properties.Resources.arrow_right_double24;
            this.Tb_NextChapter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Tb_NextChapter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Tb_NextChapter.Name = ha.hk.Fo();
            this.Tb_NextChapter.Size = new System.Drawing.Size(26, 27);
            this.Tb_NextChapter.ToolTipText = ha.hk.bo();
            this.Tb_NextChapter.Click += new System.EventHandler(Tb_NextChapter_Click);
            //
            //Cmd_BookMarkAdd
            //
            this.Cmd_BookMarkAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Cmd_BookMarkAdd.Image = Properties.Resources.tiny_bookmark24;
            this.Cmd_BookMarkAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Cmd_BookMarkAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Cmd_BookMarkAdd.Name = ha.hk.FP();
            this.Cmd_BookMarkAdd.Size = new System.Drawing.Size(26, 27);
            this.Cmd_BookMarkAdd.ToolTipText = ha.hk.Fp();
            this.Cmd_BookMarkAdd.Click += new System.EventHandler(Cmd_BookMarkAdd_Click);
            //
            //CmdBookSel
            //
            this.CmdBookSel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CmdBookSel.Image = Properties.Resources.bookmark_list24;
            this.CmdBookSel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.CmdBookSel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CmdBookSel.Name = ha.hk.FQ();
            this.CmdBookSel.Size = new System.Drawing.Size(25, 27);
            this.CmdBookSel.ToolTipText = ha.hk.an();
            this.CmdBookSel.Click += new System.EventHandler(CmdBookSel_Click);
            //
            //CmdBook0
            //
            this.CmdBook0.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CmdBook0.Image = Properties.Resources.bookmark1_22;
            this.CmdBook0.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.CmdBook0.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CmdBook0.Name = ha.hk.Fq();
            this.CmdBook0.Size = new System.Drawing.Size(25, 27);
            this.CmdBook0.ToolTipText = ha.hk.an();
            this.CmdBook0.Click += new System.EventHandler(CmdBook0_Click);
            this.CmdBook0.MouseEnter += new System.EventHandler(CmdBook0_MouseEnter);
            //
            //CmdBook1
            //
            this.CmdBook1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CmdBook1.Image = Properties.Resources.bookmark2_22;
            this.CmdBook1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.CmdBook1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CmdBook1.Name = ha.hk.FR();
            this.CmdBook1.Size = new System.Drawing.Size(25, 27);
            this.CmdBook1.ToolTipText = ha.hk.an();
            this.CmdBook1.Click += new System.EventHandler(CmdBook1_Click);
            this.CmdBook1.MouseEnter += new System.EventHandler(CmdBook1_MouseEnter);
            //
            //CmdBook2
            //
            this.CmdBook2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CmdBook2.Image = Properties.Resources.bookmark3_22;
            this.CmdBook2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.CmdBook2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CmdBook2.Name = ha.hk.Fr();
            this.CmdBook2.Size = new System.Drawing.Size(25, 27);
            this.CmdBook2.ToolTipText = ha.hk.an();
            this.CmdBook2.Click += new System.EventHandler(CmdBook2_Click);
            this.CmdBook2.MouseEnter += new System.EventHandler(CmdBook2_MouseEnter);
            //
            //CmdBook3
            //
            this.CmdBook3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CmdBook3.Image = Properties.Resources.bookmark4_22;
            this.CmdBook3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.CmdBook3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CmdBook3.Name = ha.hk.FS();
            this.CmdBook3.Size = new System.Drawing.Size(25, 27);
            this.CmdBook3.ToolTipText = ha.hk.an();
            this.CmdBook3.Click += new System.EventHandler(CmdBook3_Click);
            this.CmdBook3.MouseEnter += new System.EventHandler(CmdBook3_MouseEnter);
            //
            //CmdBook4
            //
            this.CmdBook4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CmdBook4.Image = Properties.Resources.bookmark5_22;
            this.CmdBook4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.CmdBook4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CmdBook4.Name = ha.hk.Fs();
            this.CmdBook4.Size = new System.Drawing.Size(25, 27);
            this.CmdBook4.ToolTipText = ha.hk.an();
            this.CmdBook4.Click += new System.EventHandler(CmdBook4_Click);
            this.CmdBook4.MouseEnter += new System.EventHandler(CmdBook4_MouseEnter);
            //
            //CtlVerse
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ctlChapter_Panel);
            this.Name = ha.hk.FT();
            this.Size = new System.Drawing.Size(529, 413);
            this.ctlChapter_Panel.Panel1.ResumeLayout(false);
            this.ctlChapter_Panel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.ctlChapter_Panel).EndInit();
            this.ctlChapter_Panel.ResumeLayout(false);
            this.ctl_DropShadowPanel2.ResumeLayout(false);
            this.ctl_DropShadowPanel2.PerformLayout();
            this.TsChapter.ResumeLayout(false);
            this.TsChapter.PerformLayout();
            this.ctlVerse_parent.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
