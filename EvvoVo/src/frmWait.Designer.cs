namespace EvvoVo
{
    partial class frmWait
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;

        private Ctl_DropShadowPanel ctl_DropShadowPanel1;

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
            label1 = new System.Windows.Forms.Label();
            ctl_DropShadowPanel1.SuspendLayout();
            SuspendLayout();
            ctl_DropShadowPanel1.BackColor = System.Drawing.Color.Transparent;
            ctl_DropShadowPanel1.BorderColor = System.Drawing.Color.White;
            ctl_DropShadowPanel1.Controls.Add(label1);
            ctl_DropShadowPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            ctl_DropShadowPanel1.GradientEndColor = System.Drawing.Color.LightGray;
            ctl_DropShadowPanel1.GradientStartColor = System.Drawing.Color.White;
            ctl_DropShadowPanel1.Image = null;
            ctl_DropShadowPanel1.ImageLocation = new System.Drawing.Point(4, 4);
            ctl_DropShadowPanel1.Location = new System.Drawing.Point(0, 0);
            ctl_DropShadowPanel1.Name = "ctl_DropShadowPanel1";
            ctl_DropShadowPanel1.Shad_ShadowColor = System.Drawing.Color.Black;
            ctl_DropShadowPanel1.Size = new System.Drawing.Size(495, 84);
            ctl_DropShadowPanel1.TabIndex = 1;
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(27, 26);
            label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(444, 33);
            label1.TabIndex = 0;
            label1.Text = "Please wait while the files are being scanned. This may take a while...";
            AutoScaleDimensions = new System.Drawing.SizeF(17f, 33f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(495, 84);
            Controls.Add(ctl_DropShadowPanel1);
            Font = new System.Drawing.Font("æ¸¸æäºé»", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Margin = new System.Windows.Forms.Padding(6);
            Name = "frmWait";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "frmWait";
            ctl_DropShadowPanel1.ResumeLayout(false);
            ctl_DropShadowPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
