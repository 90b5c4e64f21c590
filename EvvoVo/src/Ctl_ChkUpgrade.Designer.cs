namespace EvvoVo {
    partial class Ctl_ChkUpgrade {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.spcontainer = new System.Windows.Forms.SplitContainer();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ctl_DropShadowPanel2 = new EvvoVo.Ctl_DropShadowPanel();
            this.cmd_install = new System.Windows.Forms.Button();
            this.CmdIgnore = new System.Windows.Forms.Button();
            this.CmdGet = new System.Windows.Forms.Button();
            this.LblProgress = new System.Windows.Forms.Label();
            this.Cmd_Close = new EvvoVo.Ctl_ImageButton();
            this.pbDownloadProgress = new System.Windows.Forms.ProgressBar();
            this.ctl_DropShadowPanel1 = new EvvoVo.Ctl_DropShadowPanel();
            this.ctlBrowser = new EvvoVo.Ctl_browser_chrome();
            ((System.ComponentModel.ISupportInitialize)(this.spcontainer)).BeginInit();
            this.spcontainer.Panel1.SuspendLayout();
            this.spcontainer.Panel2.SuspendLayout();
            this.spcontainer.SuspendLayout();
            this.ctl_DropShadowPanel2.SuspendLayout();
            this.ctl_DropShadowPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // spcontainer
            // 
            this.spcontainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcontainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spcontainer.IsSplitterFixed = true;
            this.spcontainer.Location = new System.Drawing.Point(0, 0);
            this.spcontainer.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.spcontainer.Name = "spcontainer";
            this.spcontainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spcontainer.Panel1
            // 
            this.spcontainer.Panel1.Controls.Add(this.ctl_DropShadowPanel2);
            // 
            // spcontainer.Panel2
            // 
            this.spcontainer.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.spcontainer.Panel2.Controls.Add(this.ctl_DropShadowPanel1);
            this.spcontainer.Size = new System.Drawing.Size(668, 791);
            this.spcontainer.SplitterDistance = 85;
            this.spcontainer.SplitterWidth = 6;
            this.spcontainer.TabIndex = 5;
            // 
            // ctl_DropShadowPanel2
            // 
            this.ctl_DropShadowPanel2.BackColor = System.Drawing.Color.Transparent;
            this.ctl_DropShadowPanel2.BorderColor = System.Drawing.Color.White;
            this.ctl_DropShadowPanel2.Controls.Add(this.cmd_install);
            this.ctl_DropShadowPanel2.Controls.Add(this.CmdIgnore);
            this.ctl_DropShadowPanel2.Controls.Add(this.CmdGet);
            this.ctl_DropShadowPanel2.Controls.Add(this.LblProgress);
            this.ctl_DropShadowPanel2.Controls.Add(this.Cmd_Close);
            this.ctl_DropShadowPanel2.Controls.Add(this.pbDownloadProgress);
            this.ctl_DropShadowPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_DropShadowPanel2.GradientEndColor = System.Drawing.Color.DarkGray;
            this.ctl_DropShadowPanel2.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.ctl_DropShadowPanel2.Image = null;
            this.ctl_DropShadowPanel2.ImageLocation = new System.Drawing.Point(4, 4);
            this.ctl_DropShadowPanel2.Location = new System.Drawing.Point(0, 0);
            this.ctl_DropShadowPanel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ctl_DropShadowPanel2.Name = "ctl_DropShadowPanel2";
            this.ctl_DropShadowPanel2.Shad_ShadowColor = System.Drawing.Color.Black;
            this.ctl_DropShadowPanel2.Size = new System.Drawing.Size(668, 85);
            this.ctl_DropShadowPanel2.TabIndex = 0;
            // 
            // cmd_install
            // 
            this.cmd_install.Location = new System.Drawing.Point(10, 49);
            this.cmd_install.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmd_install.Name = "cmd_install";
            this.cmd_install.Size = new System.Drawing.Size(182, 35);
            this.cmd_install.TabIndex = 2;
            this.cmd_install.Text = "Lets install the update";
            this.toolTip1.SetToolTip(this.cmd_install, "Installs all the things required");
            this.cmd_install.UseVisualStyleBackColor = true;
            this.cmd_install.Click += new System.EventHandler(this.Cmd_install_Click);
            // 
            // CmdIgnore
            // 
            this.CmdIgnore.Location = new System.Drawing.Point(21, 49);
            this.CmdIgnore.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.CmdIgnore.Name = "CmdIgnore";
            this.CmdIgnore.Size = new System.Drawing.Size(171, 35);
            this.CmdIgnore.TabIndex = 0;
            this.CmdIgnore.Text = "Ignore Update";
            this.toolTip1.SetToolTip(this.CmdIgnore, "Ignore this update if your gameing console is not connected to the Internet");
            this.CmdIgnore.UseVisualStyleBackColor = true;
            this.CmdIgnore.Click += new System.EventHandler(this.CmdIgnore_Click);
            // 
            // CmdGet
            // 
            this.CmdGet.Location = new System.Drawing.Point(234, 49);
            this.CmdGet.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.CmdGet.Name = "CmdGet";
            this.CmdGet.Size = new System.Drawing.Size(171, 35);
            this.CmdGet.TabIndex = 1;
            this.CmdGet.Text = "Download Update";
            this.toolTip1.SetToolTip(this.CmdGet, "Get the update from updates.example now");
            this.CmdGet.UseVisualStyleBackColor = true;
            this.CmdGet.Click += new System.EventHandler(this.CmdGet_Click);
            // 
            // LblProgress
            // 
            this.LblProgress.AutoSize = true;
            this.LblProgress.Font = new System.Drawing.Font("Segoe Print", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblProgress.Location = new System.Drawing.Point(4, 8);
            this.LblProgress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LblProgress.Name = "LblProgress";
            this.LblProgress.Size = new System.Drawing.Size(284, 33);
            this.LblProgress.TabIndex = 6;
            this.LblProgress.Text = "Check the Download Options";
            // 
            // Cmd_Close
            // 
            this.Cmd_Close.BackColor = System.Drawing.Color.Transparent;
            this.Cmd_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Cmd_Close.Image_Group_IsDefault = false;
            this.Cmd_Close.Image_Group_Name = "";
            this.Cmd_Close.ImageButton = global::EvvoVo.Properties.Resources.close;
            this.Cmd_Close.ImageButton_High = global::EvvoVo.Properties.Resources.close_hi;
            this.Cmd_Close.Location = new System.Drawing.Point(624, 8);
            this.Cmd_Close.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Cmd_Close.Name = "Cmd_Close";
            this.Cmd_Close.Size = new System.Drawing.Size(30, 28);
            this.Cmd_Close.TabIndex = 3;
            this.Cmd_Close.Text_Button = "";
            this.Cmd_Close.Text_Color = System.Drawing.Color.Black;
            this.Cmd_Close.Text_Tooltip = "";
            this.toolTip1.SetToolTip(this.Cmd_Close, "Remove this page");
            this.Cmd_Close.Load += new System.EventHandler(this.Cmd_Close_Load);
            this.Cmd_Close.Click += new System.EventHandler(this.Cmd_Close_Click);
            // 
            // pbDownloadProgress
            // 
            this.pbDownloadProgress.Location = new System.Drawing.Point(10, 49);
            this.pbDownloadProgress.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pbDownloadProgress.Name = "pbDownloadProgress";
            this.pbDownloadProgress.Size = new System.Drawing.Size(394, 35);
            this.pbDownloadProgress.TabIndex = 10;
            this.pbDownloadProgress.Visible = false;
            // 
            // ctl_DropShadowPanel1
            // 
            this.ctl_DropShadowPanel1.BackColor = System.Drawing.Color.Transparent;
            this.ctl_DropShadowPanel1.BorderColor = System.Drawing.Color.White;
            this.ctl_DropShadowPanel1.Controls.Add(this.ctlBrowser);
            this.ctl_DropShadowPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_DropShadowPanel1.GradientEndColor = System.Drawing.Color.DarkGray;
            this.ctl_DropShadowPanel1.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.ctl_DropShadowPanel1.Image = null;
            this.ctl_DropShadowPanel1.ImageLocation = new System.Drawing.Point(4, 4);
            this.ctl_DropShadowPanel1.Location = new System.Drawing.Point(0, 0);
            this.ctl_DropShadowPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ctl_DropShadowPanel1.Name = "ctl_DropShadowPanel1";
            this.ctl_DropShadowPanel1.Shad_ShadowColor = System.Drawing.Color.Black;
            this.ctl_DropShadowPanel1.Size = new System.Drawing.Size(668, 700);
            this.ctl_DropShadowPanel1.TabIndex = 0;
            // 
            // ctlBrowser
            // 
            this.ctlBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlBrowser.Location = new System.Drawing.Point(0, 0);
            this.ctlBrowser.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.ctlBrowser.Name = "ctlBrowser";
            this.ctlBrowser.Size = new System.Drawing.Size(668, 700);
            this.ctlBrowser.TabIndex = 0;
            // 
            // Ctl_ChkUpgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.spcontainer);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "Ctl_ChkUpgrade";
            this.Size = new System.Drawing.Size(668, 791);
            this.VisibleChanged += new System.EventHandler(this.Ctl_GetPremium_VisibleChanged);
            this.spcontainer.Panel1.ResumeLayout(false);
            this.spcontainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcontainer)).EndInit();
            this.spcontainer.ResumeLayout(false);
            this.ctl_DropShadowPanel2.ResumeLayout(false);
            this.ctl_DropShadowPanel2.PerformLayout();
            this.ctl_DropShadowPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        internal Ctl_ImageButton Cmd_Close;
        private Ctl_DropShadowPanel ctl_DropShadowPanel1;
        private Ctl_browser_chrome ctlBrowser;
        private System.Windows.Forms.SplitContainer spcontainer;
        private Ctl_DropShadowPanel ctl_DropShadowPanel2;
        private System.Windows.Forms.Button CmdGet;
        private System.Windows.Forms.Label LblProgress;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button CmdIgnore;
        private System.Windows.Forms.ProgressBar pbDownloadProgress;
        private System.Windows.Forms.Button cmd_install;

    }
}
