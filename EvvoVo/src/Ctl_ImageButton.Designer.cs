using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Interop;

namespace EvvoVo {
    partial class Ctl_ImageButton {
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Button cmd_UserControl;

        /// <summary>
        /// The inner button fills the whole control, so its paint, focus and mouse events drive all
        /// drawing.
        /// </summary>
        private void InitializeComponent() {
            this.cmd_UserControl = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmd_UserControl
            // 
            this.cmd_UserControl.BackColor = System.Drawing.Color.Transparent;
            this.cmd_UserControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmd_UserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmd_UserControl.FlatAppearance.BorderSize = 0;
            this.cmd_UserControl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmd_UserControl.Location = new System.Drawing.Point(0, 0);
            this.cmd_UserControl.Name = "cmd_UserControl";
            this.cmd_UserControl.Size = new System.Drawing.Size(87, 41);
            this.cmd_UserControl.TabIndex = 114;
            this.cmd_UserControl.UseVisualStyleBackColor = false;
            this.cmd_UserControl.Paint += new System.Windows.Forms.PaintEventHandler(this.MyPaint);
            this.cmd_UserControl.Leave += new System.EventHandler(this.Cmd_UserControl_Leave);
            // 
            // Ctl_ImageButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.cmd_UserControl);
            this.DoubleBuffered = true;
            this.Name = "Ctl_ImageButton";
            this.Size = new System.Drawing.Size(87, 41);
            this.ResumeLayout(false);

        }
    }
}
