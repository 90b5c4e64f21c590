using System;
using System.Drawing;
using System.Windows.Forms;
using ha;

namespace EvvoVo {
    public partial class Ctl_Navigate : UserControl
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
            this.components = new System.ComponentModel.Container();
            toolTip1 = new ToolTip(this.components);
            ctl_DropShadowPanel1 = new Ctl_DropShadowPanel();
            cmd_Cancel = new Ctl_ImageButton();
            Lvw_NT2 = new Ctl_listview();
            Lvw_NT1 = new Ctl_listview();
            Lvw_OT3 = new Ctl_listview();
            pictureBox1 = new PictureBox();
            cmd_Go = new Ctl_ImageButton();
            label3 = new Label();
            label2 = new Label();
            Lvw_Verse = new Ctl_listview();
            Lvw_Chapter = new Ctl_listview();
            Lvw_OT2 = new Ctl_listview();
            Lvw_OT1 = new Ctl_listview();

            ctl_DropShadowPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            this.SuspendLayout();

            ctl_DropShadowPanel1.BackColor = System.Drawing.Color.Transparent;
            ctl_DropShadowPanel1.BorderColor = System.Drawing.Color.White;
            ctl_DropShadowPanel1.Controls.Add(this.cmd_Cancel);
            ctl_DropShadowPanel1.Controls.Add(this.Lvw_NT2);
            ctl_DropShadowPanel1.Controls.Add(this.Lvw_NT1);
            ctl_DropShadowPanel1.Controls.Add(this.Lvw_OT3);
            ctl_DropShadowPanel1.Controls.Add(this.pictureBox1);
            ctl_DropShadowPanel1.Controls.Add(this.cmd_Go);
            ctl_DropShadowPanel1.Controls.Add(this.label3);
            ctl_DropShadowPanel1.Controls.Add(this.label2);
            ctl_DropShadowPanel1.Controls.Add(this.Lvw_Verse);
            ctl_DropShadowPanel1.Controls.Add(this.Lvw_Chapter);
            ctl_DropShadowPanel1.Controls.Add(this.Lvw_OT2);
            ctl_DropShadowPanel1.Controls.Add(this.Lvw_OT1);
            ctl_DropShadowPanel1.Dock = DockStyle.Fill;
            ctl_DropShadowPanel1.GradientEndColor = Color.Gray;
            ctl_DropShadowPanel1.GradientStartColor = Color.White;
            ctl_DropShadowPanel1.Image = null;
            ctl_DropShadowPanel1.ImageLocation = new Point(4, 4);
            ctl_DropShadowPanel1.Location = new Point(0, 0);
            ctl_DropShadowPanel1.Name = ha.hk.d();
            ctl_DropShadowPanel1.RoundCornerRadius = 11;
            ctl_DropShadowPanel1.Shad_ShadowColor = Color.Black;
            ctl_DropShadowPanel1.ShadowOffSet = 6;
            ctl_DropShadowPanel1.Size = new Size(462, 405);
            ctl_DropShadowPanel1.TabIndex = 6;

            cmd_Cancel.BackColor = Color.Transparent;
            cmd_Cancel.BackgroundImageLayout = ImageLayout.Stretch;
            cmd_Cancel.Image_Group_IsDefault = false;
            cmd_Cancel.Image_Group_Name = hk.e();
            cmd_Cancel.ImageButton = Properties.Resources.close;
            cmd_Cancel.ImageButton_High = Properties.Resources.close_hi;
            cmd_Cancel.Location = new Point(347, 4);
            cmd_Cancel.Name = ha.hk.F();
            cmd_Cancel.Size = new Size(20, 18);
            cmd_Cancel.TabIndex = 27;
            cmd_Cancel.Text_Button = hk.a();
            cmd_Cancel.Text_Color = Color.Black;
            cmd_Cancel.Click += Cmd_Cancel_Click;

            Lvw_NT2.BackColor = System.Drawing.Color.Transparent;
            Lvw_NT2.Location = new System.Drawing.Point(252, 42);
            Lvw_NT2.Name = ha.hk.bY();
            Lvw_NT2.Size = new System.Drawing.Size(67, 348);
            Lvw_NT2.TabIndex = 24;

            Lvw_NT1.BackColor = System.Drawing.Color.Transparent;
            Lvw_NT1.Location = new System.Drawing.Point(190, 42);
            Lvw_NT1.Name = ha.hk.by();
            Lvw_NT1.Size = new System.Drawing.Size(67, 348);
            Lvw_NT1.TabIndex = 23;

            Lvw_OT3.BackColor = System.Drawing.Color.Transparent;
            Lvw_OT3.Location = new System.Drawing.Point(127, 42);
            Lvw_OT3.Name = ha.hk.bZ();
            Lvw_OT3.Size = new System.Drawing.Size(67, 348);
            Lvw_OT3.TabIndex = 22;

            pictureBox1.BackgroundImage = EvvoVo.Properties.Resources.navigate_header;
            pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox1.Location = new System.Drawing.Point(3, 6);
            pictureBox1.Name = ha.hk.bz();
            pictureBox1.Size = new System.Drawing.Size(140, 26);
            pictureBox1.TabIndex = 21;
            pictureBox1.TabStop = false;

            cmd_Go.BackColor = Color.Transparent;
            cmd_Go.BackgroundImageLayout = ImageLayout.Stretch;
            cmd_Go.ForeColor = Color.White;
            cmd_Go.Image_Group_IsDefault = false;
            cmd_Go.Image_Group_Name = ha.hk.CA();
            cmd_Go.ImageButton = EvvoVo.Properties.Resources.arrow_right_single;
            cmd_Go.ImageButton_High = EvvoVo.Properties.Resources.arrow_right_single_hi;
            cmd_Go.Location = new Point(392, 3);
            cmd_Go.Name = ha.hk.Ca();
            cmd_Go.Size = new Size(45, 22);
            cmd_Go.TabIndex = 17;
            cmd_Go.Text_Button = hk.a();
            cmd_Go.Text_Color = Color.White;
            cmd_Go.Click += Cmd_Go_Click;

            label3.AutoSize = true;
            label3.Font = new Font(ha.hk.i(), (float)(9.75), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new Point(391, 25);
            label3.Name = ha.hk.CB();
            label3.Size = new Size(44, 16);
            label3.TabIndex = 14;
            label3.Text = hk.L();

            label2.AutoSize = true;
            label2.Font = new Font(ha.hk.i(), (float)(9.75), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label2.Location = new Point(328, 25);
            label2.Name = ha.hk.Cb();
            label2.Size = new Size(55, 16);
            label2.TabIndex = 13;
            label2.Text = hk.CC();

            Lvw_Verse.BackColor = System.Drawing.Color.Transparent;
            Lvw_Verse.Location = new System.Drawing.Point(389, 42);
            Lvw_Verse.Name = ha.hk.Cc();
            Lvw_Verse.Size = new System.Drawing.Size(55, 348);
            Lvw_Verse.TabIndex = 11;

            Lvw_Chapter.BackColor = System.Drawing.Color.Transparent;
            Lvw_Chapter.Location = new System.Drawing.Point(329, 42);
            Lvw_Chapter.Name = ha.hk.CD();
            Lvw_Chapter.Size = new System.Drawing.Size(55, 348);
            Lvw_Chapter.TabIndex = 10;

            Lvw_OT2.BackColor = System.Drawing.Color.Transparent;
            Lvw_OT2.Location = new System.Drawing.Point(64, 42);
            Lvw_OT2.Name = ha.hk.Cd();
            Lvw_OT2.Size = new System.Drawing.Size(67, 348);
            Lvw_OT2.TabIndex = 6;

            Lvw_OT1.BackColor = Color.Transparent;
            Lvw_OT1.Location = new System.Drawing.Point(3, 42);
            Lvw_OT1.Name = ha.hk.CE();
            Lvw_OT1.Size = new System.Drawing.Size(66, 348);
            Lvw_OT1.TabIndex = 20;

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.ControlLight;
            this.Controls.Add(this.ctl_DropShadowPanel1);
            this.Name = ha.hk.Ce();
            this.Size = new System.Drawing.Size(462, 405);
            this.VisibleChanged += new System.EventHandler(this.Ctl_navigate_VisibleChanged);

            ctl_DropShadowPanel1.ResumeLayout(false);
            ctl_DropShadowPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();

            this.ResumeLayout(false);
        }

        #endregion

        private Ctl_DropShadowPanel ctl_DropShadowPanel1;
        internal Ctl_listview Lvw_OT2;
        internal Ctl_listview Lvw_Chapter;
        internal Ctl_listview Lvw_Verse;
        private Label label3;
        private Label label2;
        private ToolTip toolTip1;
        private Ctl_ImageButton cmd_Go;
        internal Ctl_listview Lvw_OT1;
        private PictureBox pictureBox1;
        internal Ctl_listview Lvw_OT3;
        internal Ctl_listview Lvw_NT1;
        internal Ctl_listview Lvw_NT2;
        internal Ctl_ImageButton cmd_Cancel;
    }
}
