namespace EvvoVo
{
    partial class CtlExamine
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ctlExamine_panel = new System.Windows.Forms.SplitContainer();
            this.ctl_DropShadowPanel1 = new EvvoVo.Ctl_DropShadowPanel();
            this.TsChapter = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tbKJV = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.lblProgress = new System.Windows.Forms.ToolStripLabel();
            this.tsExamine = new System.Windows.Forms.ToolStrip();
            this.ts_WebBookmark = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ctlExamine_parent = new EvvoVo.Ctl_DropShadowPanel();
            this.browser = new EvvoVo.Ctl_browser_chrome();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Tb_Examine = new System.Windows.Forms.ToolStripButton();
            this.Tb_Topics = new System.Windows.Forms.ToolStripButton();
            this.Tb_PriorBook = new System.Windows.Forms.ToolStripButton();
            this.Tb_PriorChapter = new System.Windows.Forms.ToolStripButton();
            this.Tb_PriorVerse = new System.Windows.Forms.ToolStripButton();
            this.Tb_PriorWord = new System.Windows.Forms.ToolStripButton();
            this.Tb_NextWord = new System.Windows.Forms.ToolStripButton();
            this.Tb_NextVerse = new System.Windows.Forms.ToolStripButton();
            this.Tb_NextChapter = new System.Windows.Forms.ToolStripButton();
            this.Tb_NextBook = new System.Windows.Forms.ToolStripButton();
            this.tb_BibleHub = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.ctlExamine_panel)).BeginInit();
            this.ctlExamine_panel.Panel1.SuspendLayout();
            this.ctlExamine_panel.Panel2.SuspendLayout();
            this.ctlExamine_panel.SuspendLayout();
            this.ctl_DropShadowPanel1.SuspendLayout();
            this.TsChapter.SuspendLayout();
            this.tsExamine.SuspendLayout();
            this.ctlExamine_parent.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctlExamine_panel
            // 
            this.ctlExamine_panel.BackColor = System.Drawing.Color.Transparent;
            this.ctlExamine_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlExamine_panel.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.ctlExamine_panel.IsSplitterFixed = true;
            this.ctlExamine_panel.Location = new System.Drawing.Point(4, 0);
            this.ctlExamine_panel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ctlExamine_panel.Name = ha.hk.fL();
            this.ctlExamine_panel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.ctlExamine_panel.Panel1.Controls.Add(this.ctl_DropShadowPanel1);
            this.ctlExamine_panel.Panel1.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.ctlExamine_panel.Panel2.Controls.Add(this.ctlExamine_parent);
            this.ctlExamine_panel.Size = new System.Drawing.Size(1022, 618);
            this.ctlExamine_panel.SplitterDistance = 30;
            this.ctlExamine_panel.SplitterWidth = 6;
            this.ctlExamine_panel.TabIndex = 2;
            // 
            // ctl_DropShadowPanel1
            // 
            this.ctl_DropShadowPanel1.BackColor = System.Drawing.Color.Transparent;
            this.ctl_DropShadowPanel1.BorderColor = System.Drawing.Color.White;
            this.ctl_DropShadowPanel1.BorderWidth = 0;
            this.ctl_DropShadowPanel1.Controls.Add(this.TsChapter);
            this.ctl_DropShadowPanel1.Controls.Add(this.tsExamine);
            this.ctl_DropShadowPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_DropShadowPanel1.GradientEndColor = System.Drawing.Color.LightGray;
            this.ctl_DropShadowPanel1.GradientStartColor = System.Drawing.Color.White;
            this.ctl_DropShadowPanel1.Image = null;
            this.ctl_DropShadowPanel1.ImageLocation = new System.Drawing.Point(4, 4);
            this.ctl_DropShadowPanel1.Location = new System.Drawing.Point(0, 0);
            this.ctl_DropShadowPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ctl_DropShadowPanel1.Name = ha.hk.d();
            this.ctl_DropShadowPanel1.Shad_ShadowColor = System.Drawing.Color.Black;
            this.ctl_DropShadowPanel1.Size = new System.Drawing.Size(1019, 30);
            this.ctl_DropShadowPanel1.TabIndex = 42;
            // 
            // TsChapter
            // 
            this.TsChapter.BackColor = System.Drawing.Color.Transparent;
            this.TsChapter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TsChapter.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.TsChapter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Tb_Examine,
            this.Tb_Topics,
            this.toolStripSeparator2,
            this.Tb_PriorBook,
            this.Tb_PriorChapter,
            this.Tb_PriorVerse,
            this.Tb_PriorWord,
            this.toolStripSeparator3,
            this.tbKJV,
            this.toolStripSeparator4,
            this.Tb_NextWord,
            this.Tb_NextVerse,
            this.Tb_NextChapter,
            this.Tb_NextBook,
            this.toolStripSeparator5,
            this.tb_BibleHub,
            this.lblProgress});
            this.TsChapter.Location = new System.Drawing.Point(0, 0);
            this.TsChapter.Name = ha.hk.Fj();
            this.TsChapter.Padding = new System.Windows.Forms.Padding(0);
            this.TsChapter.Size = new System.Drawing.Size(1019, 30);
            this.TsChapter.TabIndex = 0;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = ha.hk.Ep();
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 30);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = ha.hk.Ei();
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 30);
            // 
            // tbKJV
            // 
            this.tbKJV.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbKJV.Name = ha.hk.fl();
            this.tbKJV.Size = new System.Drawing.Size(44, 25);
            this.tbKJV.Text = ha.hk.fJ();
            this.tbKJV.ToolTipText = ha.hk.fM();
            this.tbKJV.Click += new System.EventHandler(this.TbKJV_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = ha.hk.Ek();
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 30);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = ha.hk.eJ();
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 30);
            // 
            // lblProgress
            // 
            this.lblProgress.Name = ha.hk.fm();
            this.lblProgress.Size = new System.Drawing.Size(112, 25);
            this.lblProgress.Text = ha.hk.fN();
            // 
            // tsExamine
            // 
            this.tsExamine.BackColor = System.Drawing.Color.Transparent;
            this.tsExamine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsExamine.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.tsExamine.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_WebBookmark,
            this.ToolStripSeparator1});
            this.tsExamine.Location = new System.Drawing.Point(0, 0);
            this.tsExamine.Name = ha.hk.fn();
            this.tsExamine.Padding = new System.Windows.Forms.Padding(0);
            this.tsExamine.Size = new System.Drawing.Size(1019, 30);
            this.tsExamine.TabIndex = 37;
            // 
            // ts_WebBookmark
            // 
            this.ts_WebBookmark.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_WebBookmark.Name = ha.hk.fO();
            this.ts_WebBookmark.Size = new System.Drawing.Size(81, 25);
            this.ts_WebBookmark.Text = ha.hk.fo();
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = ha.hk.En();
            this.ToolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            // 
            // ctlExamine_parent
            // 
            this.ctlExamine_parent.BackColor = System.Drawing.Color.Transparent;
            this.ctlExamine_parent.BorderColor = System.Drawing.Color.White;
            this.ctlExamine_parent.BorderWidth = 0;
            this.ctlExamine_parent.Controls.Add(this.browser);
            this.ctlExamine_parent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlExamine_parent.GradientEndColor = System.Drawing.Color.Silver;
            this.ctlExamine_parent.GradientStartColor = System.Drawing.Color.White;
            this.ctlExamine_parent.Image = null;
            this.ctlExamine_parent.ImageLocation = new System.Drawing.Point(4, 4);
            this.ctlExamine_parent.Location = new System.Drawing.Point(0, 0);
            this.ctlExamine_parent.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ctlExamine_parent.Name = ha.hk.fP();
            this.ctlExamine_parent.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ctlExamine_parent.Shad_ShadowColor = System.Drawing.Color.Black;
            this.ctlExamine_parent.ShadowOffSet = 7;
            this.ctlExamine_parent.Size = new System.Drawing.Size(1022, 582);
            this.ctlExamine_parent.TabIndex = 40;
            // 
            // browser
            // 
            this.browser.BackColor = System.Drawing.Color.Transparent;
            this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browser.Location = new System.Drawing.Point(4, 5);
            this.browser.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.browser.Name = ha.hk.Fk();
            this.browser.Size = new System.Drawing.Size(1014, 572);
            this.browser.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // Tb_Examine
            // 
            this.Tb_Examine.Checked = true;
            this.Tb_Examine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Tb_Examine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tb_Examine.Image = global::EvvoVo.Properties.Resources.examine22;
            this.Tb_Examine.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Tb_Examine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Tb_Examine.Name = ha.hk.fp();
            this.Tb_Examine.Size = new System.Drawing.Size(34, 25);
            this.Tb_Examine.ToolTipText = ha.hk.fQ();
            this.Tb_Examine.Click += new System.EventHandler(this.Tb_Examine_Click);
            // 
            // Tb_Topics
            // 
            this.Tb_Topics.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tb_Topics.Image = global::EvvoVo.Properties.Resources.topics22;
            this.Tb_Topics.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Tb_Topics.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Tb_Topics.Name = ha.hk.fq();
            this.Tb_Topics.Size = new System.Drawing.Size(34, 25);
            this.Tb_Topics.Text = ha.hk.fR();
            this.Tb_Topics.Click += new System.EventHandler(this.Tb_Topics_Click);
            // 
            // Tb_PriorBook
            // 
            this.Tb_PriorBook.Image = global::EvvoVo.Properties.Resources.next_book22;
            this.Tb_PriorBook.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Tb_PriorBook.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Tb_PriorBook.Name = ha.hk.fr();
            this.Tb_PriorBook.Size = new System.Drawing.Size(34, 25);
            this.Tb_PriorBook.ToolTipText = ha.hk.bQ();
            this.Tb_PriorBook.Click += new System.EventHandler(this.Tb_PriorBook_Click);
            // 
            // Tb_PriorChapter
            // 
            this.Tb_PriorChapter.Image = global::EvvoVo.Properties.Resources.arrow_left_double24;
            this.Tb_PriorChapter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Tb_PriorChapter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Tb_PriorChapter.Name = ha.hk.Fm();
            this.Tb_PriorChapter.Size = new System.Drawing.Size(34, 25);
            this.Tb_PriorChapter.ToolTipText = ha.hk.bP();
            this.Tb_PriorChapter.Click += new System.EventHandler(this.Tb_PriorChapter_Click);
            // 
            // Tb_PriorVerse
            // 
            this.Tb_PriorVerse.Image = global::EvvoVo.Properties.Resources.arrow_left_single24;
            this.Tb_PriorVerse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Tb_PriorVerse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Tb_PriorVerse.Name = ha.hk.fS();
            this.Tb_PriorVerse.Size = new System.Drawing.Size(34, 25);
            this.Tb_PriorVerse.ToolTipText = ha.hk.bR();
            this.Tb_PriorVerse.Click += new System.EventHandler(this.Tb_PriorVerse_Click);
            // 
            // Tb_PriorWord
            // 
            this.Tb_PriorWord.Image = global::EvvoVo.Properties.Resources.arrow_up_single22;
            this.Tb_PriorWord.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Tb_PriorWord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Tb_PriorWord.Name = ha.hk.fs();
            this.Tb_PriorWord.Size = new System.Drawing.Size(34, 25);
            this.Tb_PriorWord.ToolTipText = ha.hk.fg();
            this.Tb_PriorWord.Click += new System.EventHandler(this.Tb_Up_Click);
            // 
            // Tb_NextWord
            // 
            this.Tb_NextWord.Image = global::EvvoVo.Properties.Resources.arrow_down_single22;
            this.Tb_NextWord.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Tb_NextWord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Tb_NextWord.Name = ha.hk.fT();
            this.Tb_NextWord.Size = new System.Drawing.Size(34, 25);
            this.Tb_NextWord.ToolTipText = ha.hk.ft();
            this.Tb_NextWord.Click += new System.EventHandler(this.Tb_Down_Click);
            // 
            // Tb_NextVerse
            // 
            this.Tb_NextVerse.Image = global::EvvoVo.Properties.Resources.arrow_right_single24;
            this.Tb_NextVerse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Tb_NextVerse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Tb_NextVerse.Name = ha.hk.fU();
            this.Tb_NextVerse.Size = new System.Drawing.Size(34, 25);
            this.Tb_NextVerse.ToolTipText = ha.hk.bq();
            this.Tb_NextVerse.Click += new System.EventHandler(this.Tb_NextVerse_Click);
            // 
            // Tb_NextChapter
            // 
            this.Tb_NextChapter.Image = global::EvvoVo.Properties.Resources.arrow_right_double24;
            this.Tb_NextChapter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Tb_NextChapter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Tb_NextChapter.Name = ha.hk.Fo();
            this.Tb_NextChapter.Size = new System.Drawing.Size(34, 25);
            this.Tb_NextChapter.ToolTipText = ha.hk.bo();
            this.Tb_NextChapter.Click += new System.EventHandler(this.Tb_NextChapter_Click);
            // 
            // Tb_NextBook
            // 
            this.Tb_NextBook.Image = global::EvvoVo.Properties.Resources.next_book22;
            this.Tb_NextBook.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Tb_NextBook.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Tb_NextBook.Name = ha.hk.fu();
            this.Tb_NextBook.Size = new System.Drawing.Size(34, 25);
            this.Tb_NextBook.ToolTipText = ha.hk.bp();
            this.Tb_NextBook.Click += new System.EventHandler(this.Tb_NextBook_Click);
            // 
            // tb_BibleHub
            // 
            this.tb_BibleHub.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tb_BibleHub.Image = global::EvvoVo.Properties.Resources.biblehub24;
            this.tb_BibleHub.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tb_BibleHub.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tb_BibleHub.Name = ha.hk.fV();
            this.tb_BibleHub.Size = new System.Drawing.Size(34, 25);
            this.tb_BibleHub.Text = ha.hk.fv();
            this.tb_BibleHub.Click += new System.EventHandler(this.Tb_BibleHub_Click);
            // 
            // CtlExamine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctlExamine_panel);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = ha.hk.fW();
            this.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.Size = new System.Drawing.Size(1026, 618);
            this.ctlExamine_panel.Panel1.ResumeLayout(false);
            this.ctlExamine_panel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctlExamine_panel)).EndInit();
            this.ctlExamine_panel.ResumeLayout(false);
            this.ctl_DropShadowPanel1.ResumeLayout(false);
            this.ctl_DropShadowPanel1.PerformLayout();
            this.TsChapter.ResumeLayout(false);
            this.TsChapter.PerformLayout();
            this.tsExamine.ResumeLayout(false);
            this.tsExamine.PerformLayout();
            this.ctlExamine_parent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Ctl_DropShadowPanel ctlExamine_parent;
        public Ctl_browser_chrome browser;
        private Ctl_DropShadowPanel ctl_DropShadowPanel1;
        internal System.Windows.Forms.ToolStrip tsExamine;
        internal System.Windows.Forms.ToolStripButton ts_WebBookmark;
        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
        internal System.Windows.Forms.ToolStrip TsChapter;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        internal System.Windows.Forms.ToolStripButton Tb_PriorChapter;
        internal System.Windows.Forms.ToolStripButton Tb_PriorVerse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        internal System.Windows.Forms.ToolStripButton Tb_NextVerse;
        internal System.Windows.Forms.ToolStripButton Tb_NextChapter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.ToolStripButton Tb_Topics;
        internal System.Windows.Forms.ToolStripButton tbKJV;
        internal System.Windows.Forms.ToolStripButton Tb_NextWord;
        internal System.Windows.Forms.ToolStripButton Tb_PriorWord;
        internal System.Windows.Forms.ToolStripButton Tb_PriorBook;
        internal System.Windows.Forms.ToolStripButton Tb_NextBook;
        public System.Windows.Forms.SplitContainer ctlExamine_panel;
        internal System.Windows.Forms.ToolStripLabel lblProgress;
        internal System.Windows.Forms.ToolStripButton tb_BibleHub;
        internal System.Windows.Forms.ToolStripButton Tb_Examine;
    }
}
