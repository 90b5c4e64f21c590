namespace EvvoVo
{
    partial class Ctl_Bookmarks
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctl_DropShadowPanel1 = new EvvoVo.Ctl_DropShadowPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.Cmd_Close = new EvvoVo.Ctl_ImageButton();
            this.lvwBM = new EvvoVo.Ctl_listview();
            this.ctl_DropShadowPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctl_DropShadowPanel1
            // 
            this.ctl_DropShadowPanel1.BackColor = System.Drawing.Color.Transparent;
            this.ctl_DropShadowPanel1.BorderColor = System.Drawing.Color.White;
            this.ctl_DropShadowPanel1.Controls.Add(this.label1);
            this.ctl_DropShadowPanel1.Controls.Add(this.Cmd_Close);
            this.ctl_DropShadowPanel1.Controls.Add(this.lvwBM);
            this.ctl_DropShadowPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_DropShadowPanel1.GradientEndColor = System.Drawing.Color.Gray;
            this.ctl_DropShadowPanel1.GradientStartColor = System.Drawing.Color.White;
            this.ctl_DropShadowPanel1.Image = null;
            this.ctl_DropShadowPanel1.ImageLocation = new System.Drawing.Point(4, 4);
            this.ctl_DropShadowPanel1.Location = new System.Drawing.Point(0, 0);
            this.ctl_DropShadowPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ctl_DropShadowPanel1.Name = "ctl_DropShadowPanel1";
            this.ctl_DropShadowPanel1.Shad_ShadowColor = System.Drawing.Color.Black;
            this.ctl_DropShadowPanel1.Size = new System.Drawing.Size(510, 431);
            this.ctl_DropShadowPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 11);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(236, 33);
            this.label1.TabIndex = 28;
            this.label1.Text = "Bookmarked Verses";
            // 
            // Cmd_Close
            // 
            this.Cmd_Close.BackColor = System.Drawing.Color.Transparent;
            this.Cmd_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Cmd_Close.Image_Group_IsDefault = false;
            this.Cmd_Close.Image_Group_Name = "";
            this.Cmd_Close.ImageButton = global::EvvoVo.Properties.Resources.close;
            this.Cmd_Close.ImageButton_High = global::EvvoVo.Properties.Resources.close_hi;
            this.Cmd_Close.Location = new System.Drawing.Point(461, 11);
            this.Cmd_Close.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Cmd_Close.Name = "Cmd_Close";
            this.Cmd_Close.Size = new System.Drawing.Size(30, 28);
            this.Cmd_Close.TabIndex = 1;
            this.Cmd_Close.Text_Button = "";
            this.Cmd_Close.Text_Color = System.Drawing.Color.Black;
            this.Cmd_Close.Text_Tooltip = "";
            this.Cmd_Close.Click += new System.EventHandler(this.Cmd_Close_Click);
            // 
            // lvwBM
            // 
            this.lvwBM.BackColor = System.Drawing.Color.Transparent;
            this.lvwBM.Location = new System.Drawing.Point(4, 54);
            this.lvwBM.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.lvwBM.Name = "lvwBM";
            this.lvwBM.Size = new System.Drawing.Size(454, 372);
            this.lvwBM.TabIndex = 0;
            this.lvwBM.DoubleClick += new System.EventHandler(this.LvwBM_DoubleClick);
            // 
            // Ctl_Bookmarks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctl_DropShadowPanel1);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "Ctl_Bookmarks";
            this.Size = new System.Drawing.Size(510, 431);
            this.ctl_DropShadowPanel1.ResumeLayout(false);
            this.ctl_DropShadowPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Ctl_DropShadowPanel ctl_DropShadowPanel1;
        internal Ctl_ImageButton Cmd_Close;
        internal Ctl_listview lvwBM;
        private System.Windows.Forms.Label label1;
    }
}
