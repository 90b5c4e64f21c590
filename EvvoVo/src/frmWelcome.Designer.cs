namespace EvvoVo
{
    partial class FrmWelcome
    {
        private System.ComponentModel.IContainer components = null;

        private Ctl_DropShadowPanel FrmAcknowedge_parent;

        private System.Windows.Forms.SplitContainer splitContainer1;

        private Ctl_DropShadowPanel ctl_DropShadowPanel1;

        internal Ctl_browser_chrome ctlBrowser;

        internal Ctl_ImageButton Cmd_Close;

        private System.Windows.Forms.Label label1;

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
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            ctl_DropShadowPanel1 = new Ctl_DropShadowPanel();
            label1 = new System.Windows.Forms.Label();
            Cmd_Close = new Ctl_ImageButton();
            FrmAcknowedge_parent = new Ctl_DropShadowPanel();
            ctlBrowser = new Ctl_browser_chrome();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ctl_DropShadowPanel1.SuspendLayout();
            FrmAcknowedge_parent.SuspendLayout();
            SuspendLayout();
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Location = new System.Drawing.Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            splitContainer1.Panel1.Controls.Add(ctl_DropShadowPanel1);
            splitContainer1.Panel1MinSize = 43;
            splitContainer1.Panel2.Controls.Add(FrmAcknowedge_parent);
            splitContainer1.Size = new System.Drawing.Size(1104, 666);
            splitContainer1.SplitterDistance = 43;
            splitContainer1.SplitterWidth = 1;
            splitContainer1.TabIndex = 9;
            ctl_DropShadowPanel1.BackColor = System.Drawing.Color.Transparent;
            ctl_DropShadowPanel1.BorderColor = System.Drawing.Color.White;
            ctl_DropShadowPanel1.Controls.Add(label1);
            ctl_DropShadowPanel1.Controls.Add(Cmd_Close);
            ctl_DropShadowPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            ctl_DropShadowPanel1.GradientEndColor = System.Drawing.Color.DarkGray;
            ctl_DropShadowPanel1.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            ctl_DropShadowPanel1.Image = null;
            ctl_DropShadowPanel1.ImageLocation = new System.Drawing.Point(4, 4);
            ctl_DropShadowPanel1.Location = new System.Drawing.Point(0, 0);
            ctl_DropShadowPanel1.Name = "ctl_DropShadowPanel1";
            ctl_DropShadowPanel1.Shad_ShadowColor = System.Drawing.Color.Black;
            ctl_DropShadowPanel1.Size = new System.Drawing.Size(1104, 43);
            ctl_DropShadowPanel1.TabIndex = 9;
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("æ¸¸æäºé»", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(4, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(75, 20);
            label1.TabIndex = 10;
            label1.Text = "Welcome";
            Cmd_Close.BackColor = System.Drawing.Color.Transparent;
            Cmd_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            Cmd_Close.Image_Group_IsDefault = false;
            Cmd_Close.Image_Group_Name = "bgGreen";
            Cmd_Close.ImageButton = EvvoVo.Properties.Resources.close;
            Cmd_Close.ImageButton_High = EvvoVo.Properties.Resources.close_hi;
            Cmd_Close.Location = new System.Drawing.Point(1052, 3);
            Cmd_Close.Name = "Cmd_Close";
            Cmd_Close.Size = new System.Drawing.Size(40, 35);
            Cmd_Close.TabIndex = 9;
            Cmd_Close.Text_Button = "";
            Cmd_Close.Text_Color = System.Drawing.Color.Black;
            Cmd_Close.Text_Tooltip = "";
            Cmd_Close.Click += new System.EventHandler(Cmd_Close_Click);
            FrmAcknowedge_parent.BackColor = System.Drawing.Color.Transparent;
            FrmAcknowedge_parent.BorderColor = System.Drawing.Color.White;
            FrmAcknowedge_parent.Controls.Add(ctlBrowser);
            FrmAcknowedge_parent.Dock = System.Windows.Forms.DockStyle.Fill;
            FrmAcknowedge_parent.GradientEndColor = System.Drawing.Color.LightGray;
            FrmAcknowedge_parent.GradientStartColor = System.Drawing.Color.White;
            FrmAcknowedge_parent.Image = null;
            FrmAcknowedge_parent.ImageLocation = new System.Drawing.Point(4, 4);
            FrmAcknowedge_parent.Location = new System.Drawing.Point(0, 0);
            FrmAcknowedge_parent.Name = "FrmAcknowedge_parent";
            FrmAcknowedge_parent.Padding = new System.Windows.Forms.Padding(8);
            FrmAcknowedge_parent.Shad_ShadowColor = System.Drawing.Color.Black;
            FrmAcknowedge_parent.Size = new System.Drawing.Size(1104, 622);
            FrmAcknowedge_parent.TabIndex = 0;
            ctlBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            ctlBrowser.Location = new System.Drawing.Point(8, 8);
            ctlBrowser.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            ctlBrowser.Name = "ctlBrowser";
            ctlBrowser.Size = new System.Drawing.Size(1088, 606);
            ctlBrowser.TabIndex = 0;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1104, 666);
            ControlBox = false;
            Controls.Add(splitContainer1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Location = new System.Drawing.Point(55, 55);
            Name = "FrmWelcome";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "frmAbout";
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ctl_DropShadowPanel1.ResumeLayout(false);
            ctl_DropShadowPanel1.PerformLayout();
            FrmAcknowedge_parent.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
