namespace EvvoVo
{
    partial class frmAbout
    {
        private System.ComponentModel.IContainer components = null;

        private Ctl_DropShadowPanel ctl_DropShadowPanel1;

        private System.Windows.Forms.Label lblCopyright;

        private System.Windows.Forms.Label label2;

        private System.Windows.Forms.Label lblVersion;

        private System.Windows.Forms.Label lblCompany;

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.PictureBox pictureBox1;

        internal Ctl_ImageButton Cmd_Close;

        private System.Windows.Forms.Label lblReleaseDate;

        private System.Windows.Forms.Label lbl_Extras;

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
            ctl_DropShadowPanel1 = new Ctl_DropShadowPanel();
            lbl_Extras = new System.Windows.Forms.Label();
            lblReleaseDate = new System.Windows.Forms.Label();
            Cmd_Close = new Ctl_ImageButton();
            lblCopyright = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            lblVersion = new System.Windows.Forms.Label();
            lblCompany = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            ctl_DropShadowPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            ctl_DropShadowPanel1.BackColor = System.Drawing.Color.Transparent;
            ctl_DropShadowPanel1.BorderColor = System.Drawing.Color.White;
            ctl_DropShadowPanel1.Controls.Add(lbl_Extras);
            ctl_DropShadowPanel1.Controls.Add(lblReleaseDate);
            ctl_DropShadowPanel1.Controls.Add(Cmd_Close);
            ctl_DropShadowPanel1.Controls.Add(lblCopyright);
            ctl_DropShadowPanel1.Controls.Add(label2);
            ctl_DropShadowPanel1.Controls.Add(lblVersion);
            ctl_DropShadowPanel1.Controls.Add(lblCompany);
            ctl_DropShadowPanel1.Controls.Add(label1);
            ctl_DropShadowPanel1.Controls.Add(pictureBox1);
            ctl_DropShadowPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            ctl_DropShadowPanel1.GradientEndColor = System.Drawing.Color.DarkGray;
            ctl_DropShadowPanel1.GradientStartColor = System.Drawing.Color.White;
            ctl_DropShadowPanel1.Image = null;
            ctl_DropShadowPanel1.ImageLocation = new System.Drawing.Point(4, 4);
            ctl_DropShadowPanel1.Location = new System.Drawing.Point(0, 0);
            ctl_DropShadowPanel1.Name = "ctl_DropShadowPanel1";
            ctl_DropShadowPanel1.RoundCornerRadius = 8;
            ctl_DropShadowPanel1.Shad_ShadowColor = System.Drawing.Color.Black;
            ctl_DropShadowPanel1.ShadowOffSet = 5;
            ctl_DropShadowPanel1.Size = new System.Drawing.Size(644, 349);
            ctl_DropShadowPanel1.TabIndex = 6;
            lbl_Extras.BackColor = System.Drawing.Color.Transparent;
            lbl_Extras.Font = new System.Drawing.Font("Arial Unicode MS", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbl_Extras.Location = new System.Drawing.Point(3, 312);
            lbl_Extras.Name = "lbl_Extras";
            lbl_Extras.Size = new System.Drawing.Size(636, 18);
            lbl_Extras.TabIndex = 12;
            lbl_Extras.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblReleaseDate.BackColor = System.Drawing.Color.Transparent;
            lblReleaseDate.Font = new System.Drawing.Font("Arial Unicode MS", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblReleaseDate.Location = new System.Drawing.Point(468, 269);
            lblReleaseDate.Name = "lblReleaseDate";
            lblReleaseDate.Size = new System.Drawing.Size(169, 18);
            lblReleaseDate.TabIndex = 11;
            lblReleaseDate.Text = "lblVersion";
            lblReleaseDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            Cmd_Close.BackColor = System.Drawing.Color.Transparent;
            Cmd_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            Cmd_Close.Image_Group_IsDefault = false;
            Cmd_Close.Image_Group_Name = "bgGreen";
            Cmd_Close.ImageButton = EvvoVo.Properties.Resources.close;
            Cmd_Close.ImageButton_High = EvvoVo.Properties.Resources.close_hi;
            Cmd_Close.Location = new System.Drawing.Point(619, 6);
            Cmd_Close.Name = "Cmd_Close";
            Cmd_Close.Size = new System.Drawing.Size(20, 18);
            Cmd_Close.TabIndex = 10;
            Cmd_Close.Text_Button = "";
            Cmd_Close.Text_Color = System.Drawing.Color.Black;
            Cmd_Close.Text_Tooltip = "";
            Cmd_Close.Click += new System.EventHandler(Cmd_Close_Click);
            lblCopyright.BackColor = System.Drawing.Color.Transparent;
            lblCopyright.Font = new System.Drawing.Font("Arial Unicode MS", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblCopyright.Location = new System.Drawing.Point(456, 187);
            lblCopyright.Name = "lblCopyright";
            lblCopyright.Size = new System.Drawing.Size(180, 18);
            lblCopyright.TabIndex = 1;
            lblCopyright.Text = "Label4";
            lblCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Font = new System.Drawing.Font("Arial Unicode MS", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label2.Location = new System.Drawing.Point(444, 223);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(192, 18);
            label2.TabIndex = 2;
            label2.Text = "Label5";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblVersion.BackColor = System.Drawing.Color.Transparent;
            lblVersion.Font = new System.Drawing.Font("Arial Unicode MS", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblVersion.Location = new System.Drawing.Point(467, 251);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new System.Drawing.Size(169, 18);
            lblVersion.TabIndex = 3;
            lblVersion.Text = "lblVersion";
            lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblCompany.BackColor = System.Drawing.Color.Transparent;
            lblCompany.Font = new System.Drawing.Font("Arial Unicode MS", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblCompany.Location = new System.Drawing.Point(447, 205);
            lblCompany.Name = "lblCompany";
            lblCompany.Size = new System.Drawing.Size(189, 18);
            lblCompany.TabIndex = 4;
            lblCompany.Text = "lblVersion";
            lblCompany.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font = new System.Drawing.Font("Arial Unicode MS", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(468, 116);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(168, 71);
            label1.TabIndex = 0;
            label1.Text = "Label3";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            pictureBox1.ErrorImage = null;
            pictureBox1.Image = EvvoVo.Properties.Resources.splash;
            pictureBox1.Location = new System.Drawing.Point(-3, 3);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(650, 295);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 5;
            pictureBox1.TabStop = false;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(644, 349);
            ControlBox = false;
            Controls.Add(ctl_DropShadowPanel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "frmAbout";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "frmAbout";
            ctl_DropShadowPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }
    }
}
