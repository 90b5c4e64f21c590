/*
 * A user control that docks one read-only, white-backed rich text box over its whole area and
 * exposes that box as a public field for outside code to fill.
 */
using Microsoft.VisualBasic;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoVo
{
	public class usr_rtf : UserControl
	{
		private System.ComponentModel.IContainer components;

		public RichTextBox rtext;

		public usr_rtf()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The component container is released only on explicit disposal; base.Dispose still
			// runs on every path.
			if (disposing) {
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			rtext = new RichTextBox();
			SuspendLayout();
			//
			// rtext
			//
			rtext.BackColor = Color.White;
			rtext.Dock = DockStyle.Fill;
			rtext.Location = new Point(0, 0);
			rtext.Name = "rtext";
			rtext.ReadOnly = true;
			rtext.Size = new Size(436, 478);
			rtext.TabIndex = 0;
			rtext.Text = "";
			//
			// usr_rtf
			//
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(rtext);
			Name = "usr_rtf";
			Size = new Size(436, 478);
			ResumeLayout(false);
		}

		#endregion
	}
}
