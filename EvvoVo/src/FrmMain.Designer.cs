namespace EvvoVo
{
    partial class FrmMain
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
            this.mnu_Main = new System.Windows.Forms.MenuStrip();
            this.mnu_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_About = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Welcome = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Acknowledge = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_ChkUpgrade = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_find = new System.Windows.Forms.ToolStrip();
            this.tslbl_biblesearch = new System.Windows.Forms.ToolStripLabel();
            this.TxtFind_Bible = new System.Windows.Forms.ToolStripTextBox();
            this.Cmd_Find_Bible = new System.Windows.Forms.ToolStripButton();
            this.cmdClearFindBibleText = new System.Windows.Forms.ToolStripButton();
            this.TbWWW = new System.Windows.Forms.ToolStripButton();
            this.Tb_FacebookPage = new System.Windows.Forms.ToolStripButton();
            this.ts_dict = new System.Windows.Forms.ToolStrip();
            this.tslblSearchDict = new System.Windows.Forms.ToolStripLabel();
            this.TxtFind_Dict = new System.Windows.Forms.ToolStripTextBox();
            this.Cmd_Find_Dict = new System.Windows.Forms.ToolStripButton();
            this.cmdClearFindDictText = new System.Windows.Forms.ToolStripButton();
            this.ct_dropshadow_find = new EvvoVo.Ctl_DropShadowPanel();
            this.ctl_dropshadow_synonym = new EvvoVo.Ctl_DropShadowPanel();
            this.Cmd_Navigate = new EvvoVo.Ctl_ImageButton();
            this.PanControlTray = new System.Windows.Forms.Panel();
            this.spMain = new System.Windows.Forms.SplitContainer();
            this.spExamine = new System.Windows.Forms.SplitContainer();
            this.sp_chapter = new System.Windows.Forms.SplitContainer();
            this.so_chaptr = new System.Windows.Forms.SplitContainer();
            this.ctlVerse = new EvvoVo.CtlVerse();
            this.ctlXref = new EvvoVo.CtlXref();
            this.ctlExamine = new EvvoVo.CtlExamine();
            this.ctlDefinition = new EvvoVo.CtlDefinition();
            this.spMain.Panel1.SuspendLayout();
            this.spMain.Panel2.SuspendLayout();
            this.spMain.SuspendLayout();
            this.SuspendLayout();
            //
            // mnu_Main
            //
            this.mnu_Main.Name = "mnu_Main";
            this.mnu_Main.Items.Add(this.mnu_Help);
            this.mnu_Help.Name = "mnu_Help";
            this.mnu_Help.Text = "Help";
            this.mnu_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Welcome, this.mnu_Acknowledge, this.mnu_ChkUpgrade, this.mnu_About});
            this.mnu_About.Name = "mnu_About";
            this.mnu_About.Text = "About";
            this.mnu_About.Click += new System.EventHandler(this.Mnu_About_Click);
            this.mnu_Welcome.Name = "mnu_Welcome";
            this.mnu_Welcome.Text = "Welcome";
            this.mnu_Welcome.Click += new System.EventHandler(this.Mnu_Welcome_Click);
            this.mnu_Acknowledge.Name = "mnu_Acknowledge";
            this.mnu_Acknowledge.Text = "Acknowledgements";
            this.mnu_Acknowledge.Click += new System.EventHandler(this.Mnu_Acknowledge_Click);
            this.mnu_ChkUpgrade.Name = "mnu_ChkUpgrade";
            this.mnu_ChkUpgrade.Text = "Check for upgrade";
            this.mnu_ChkUpgrade.Click += new System.EventHandler(this.Mnu_ChkUpgrade_Click);
            //
            // ts_find: the Bible text search
            //
            this.tslbl_biblesearch.Name = "tslbl_biblesearch";
            this.tslbl_biblesearch.Text = "Find";
            this.TxtFind_Bible.Name = "TxtFind_Bible";
            this.TxtFind_Bible.Size = new System.Drawing.Size(200, 25);
            // Mono lays a ToolStripTextBox out at its preferred width, 0, whatever its Size.
            this.TxtFind_Bible.TextBox.MinimumSize = new System.Drawing.Size(200, 0);
            this.Cmd_Find_Bible.Name = "Cmd_Find_Bible";
            this.Cmd_Find_Bible.Image = global::EvvoVo.Properties.Resources.Find_24x24;
            this.Cmd_Find_Bible.Click += new System.EventHandler(this.Cmd_Find_Click);
            this.cmdClearFindBibleText.Name = "cmdClearFindBibleText";
            this.cmdClearFindBibleText.Image = global::EvvoVo.Properties.Resources.clear_24_24;
            this.cmdClearFindBibleText.Click += new System.EventHandler(this.CmdClearFindBibleText_Click);
            this.TbWWW.Name = "TbWWW";
            this.TbWWW.Image = global::EvvoVo.Properties.Resources.www24;
            this.TbWWW.Click += new System.EventHandler(this.TbWWW_Click);
            this.Tb_FacebookPage.Name = "Tb_FacebookPage";
            this.Tb_FacebookPage.Image = global::EvvoVo.Properties.Resources.facebook24;
            this.Tb_FacebookPage.Click += new System.EventHandler(this.Tb_FacebookPage_Click);
            this.ts_find.Name = "ts_find";
            this.ts_find.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ts_find.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ts_find.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslbl_biblesearch, this.TxtFind_Bible, this.Cmd_Find_Bible, this.cmdClearFindBibleText, this.TbWWW, this.Tb_FacebookPage});
            //
            // ts_dict: the dictionary search
            //
            this.tslblSearchDict.Name = "tslblSearchDict";
            this.tslblSearchDict.Text = "Dictionary";
            this.TxtFind_Dict.Name = "TxtFind_Dict";
            this.TxtFind_Dict.Size = new System.Drawing.Size(200, 25);
            this.TxtFind_Dict.TextBox.MinimumSize = new System.Drawing.Size(200, 0);
            this.Cmd_Find_Dict.Name = "Cmd_Find_Dict";
            this.Cmd_Find_Dict.Image = global::EvvoVo.Properties.Resources.Find_24x24;
            this.Cmd_Find_Dict.Click += new System.EventHandler(this.Cmd_Find_Dict_Click);
            this.cmdClearFindDictText.Name = "cmdClearFindDictText";
            this.cmdClearFindDictText.Image = global::EvvoVo.Properties.Resources.clear_24_24;
            this.cmdClearFindDictText.Click += new System.EventHandler(this.CmdClearFindDictText_Click);
            this.ts_dict.Name = "ts_dict";
            this.ts_dict.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ts_dict.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ts_dict.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblSearchDict, this.TxtFind_Dict, this.Cmd_Find_Dict, this.cmdClearFindDictText});
            //
            // ctl_dropshadow_synonym, ct_dropshadow_find
            //
            this.ctl_dropshadow_synonym.Name = "ctl_dropshadow_synonym";
            this.ctl_dropshadow_synonym.Location = new System.Drawing.Point(4, 4);
            this.ctl_dropshadow_synonym.Size = new System.Drawing.Size(380, 34);
            this.ctl_dropshadow_synonym.Padding = new System.Windows.Forms.Padding(4);
            this.ctl_dropshadow_synonym.Controls.Add(this.ts_dict);
            this.ct_dropshadow_find.Name = "ct_dropshadow_find";
            this.ct_dropshadow_find.Location = new System.Drawing.Point(560, 4);
            this.ct_dropshadow_find.Size = new System.Drawing.Size(440, 34);
            this.ct_dropshadow_find.Padding = new System.Windows.Forms.Padding(4);
            this.ct_dropshadow_find.Controls.Add(this.ts_find);
            //
            // Cmd_Navigate
            //
            this.Cmd_Navigate.Name = "Cmd_Navigate";
            this.Cmd_Navigate.Location = new System.Drawing.Point(400, 4);
            this.Cmd_Navigate.Size = new System.Drawing.Size(150, 32);
            this.Cmd_Navigate.ImageButton = global::EvvoVo.Properties.Resources.cmd_navigate_new;
            this.Cmd_Navigate.ImageButton_High = global::EvvoVo.Properties.Resources.cmd_navigate_new_hi;
            this.Cmd_Navigate.Click += new System.EventHandler(this.Cmd_Navigate_Click);
            //
            // PanControlTray: the tray of the floating forms
            //
            this.PanControlTray.Name = "PanControlTray";
            this.PanControlTray.Location = new System.Drawing.Point(1010, 6);
            this.PanControlTray.Size = new System.Drawing.Size(435, 30);
            this.PanControlTray.Visible = false;
            //
            // spMain: the search strips above the panes
            //
            this.spMain.Name = "spMain";
            this.spMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.spMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spMain.IsSplitterFixed = true;
            this.spMain.SplitterDistance = 44;
            this.spMain.Panel1.Controls.Add(this.ctl_dropshadow_synonym);
            this.spMain.Panel1.Controls.Add(this.Cmd_Navigate);
            this.spMain.Panel1.Controls.Add(this.ct_dropshadow_find);
            this.spMain.Panel1.Controls.Add(this.PanControlTray);
            this.spMain.Panel2.Controls.Add(this.spExamine);
            //
            // spExamine: the examine pane beside the chapter
            //
            this.spExamine.Name = "spExamine";
            this.spExamine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spExamine.Panel1.Controls.Add(this.ctlExamine);
            this.spExamine.Panel2.Controls.Add(this.sp_chapter);
            //
            // sp_chapter: the chapter and definition beside the cross-references
            //
            this.sp_chapter.Name = "sp_chapter";
            this.sp_chapter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sp_chapter.Panel1.Controls.Add(this.so_chaptr);
            this.sp_chapter.Panel2.Controls.Add(this.ctlXref);
            //
            // so_chaptr: the chapter above the definition
            //
            this.so_chaptr.Name = "so_chaptr";
            this.so_chaptr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.so_chaptr.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.so_chaptr.Panel1.Controls.Add(this.ctlVerse);
            this.so_chaptr.Panel2.Controls.Add(this.ctlDefinition);
            //
            // the panes
            //
            this.ctlVerse.Name = "ctlVerse";
            this.ctlVerse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlXref.Name = "ctlXref";
            this.ctlXref.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlExamine.Name = "ctlExamine";
            this.ctlExamine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlDefinition.Name = "ctlDefinition";
            this.ctlDefinition.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // FrmMain
            //
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.spMain);
            this.Controls.Add(this.mnu_Main);
            this.MainMenuStrip = this.mnu_Main;
            this.Name = "FrmMain";
            this.Text = "ElreRen";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.spMain.Panel1.ResumeLayout(false);
            this.spMain.Panel2.ResumeLayout(false);
            this.spMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.MenuStrip mnu_Main;
        private System.Windows.Forms.ToolStripMenuItem mnu_Help;
        internal System.Windows.Forms.ToolStripMenuItem mnu_About;
        internal System.Windows.Forms.ToolStripMenuItem mnu_Welcome;
        internal System.Windows.Forms.ToolStripMenuItem mnu_Acknowledge;
        internal System.Windows.Forms.ToolStripMenuItem mnu_ChkUpgrade;
        private System.Windows.Forms.ToolStrip ts_find;
        internal System.Windows.Forms.ToolStripLabel tslbl_biblesearch;
        public System.Windows.Forms.ToolStripTextBox TxtFind_Bible;
        internal System.Windows.Forms.ToolStripButton Cmd_Find_Bible;
        internal System.Windows.Forms.ToolStripButton cmdClearFindBibleText;
        internal System.Windows.Forms.ToolStripButton TbWWW;
        internal System.Windows.Forms.ToolStripButton Tb_FacebookPage;
        private System.Windows.Forms.ToolStrip ts_dict;
        internal System.Windows.Forms.ToolStripLabel tslblSearchDict;
        public System.Windows.Forms.ToolStripTextBox TxtFind_Dict;
        internal System.Windows.Forms.ToolStripButton Cmd_Find_Dict;
        internal System.Windows.Forms.ToolStripButton cmdClearFindDictText;
        internal EvvoVo.Ctl_DropShadowPanel ct_dropshadow_find;
        internal EvvoVo.Ctl_DropShadowPanel ctl_dropshadow_synonym;
        internal EvvoVo.Ctl_ImageButton Cmd_Navigate;
        public System.Windows.Forms.Panel PanControlTray;
        public System.Windows.Forms.SplitContainer spMain;
        public System.Windows.Forms.SplitContainer spExamine;
        public System.Windows.Forms.SplitContainer sp_chapter;
        public System.Windows.Forms.SplitContainer so_chaptr;
        public EvvoVo.CtlVerse ctlVerse;
        public EvvoVo.CtlXref ctlXref;
        public EvvoVo.CtlExamine ctlExamine;
        public EvvoVo.CtlDefinition ctlDefinition;
    }
}
