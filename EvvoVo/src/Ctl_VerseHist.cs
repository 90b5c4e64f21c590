/*
 * Shows a panel that lists the verse history, newest first, and jumps to the verse the user picks.
 * Display works as a toggle: if the panel is visible it hides it; otherwise it clears the form's
 * controls and passes ShowitHistory to frm.c_Extras.HardExtraSub. Showit places the panel over the
 * given control, rebuilds the list through LoadLvw and keeps the active version's position
 * unchanged. A double-click hides the panel and sends the selected item's Tag to
 * frm.ctlVerse.LoadChapterNavigate. The close button only hides the panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElreRen;
using ha;

namespace EvvoVo
{
    public class Ctl_VerseHist : UserControl
    {

        /// <summary>
        /// The owning form supplies the display target, the stored history, the active version and
        /// verse navigation.
        /// </summary>
        internal FrmMain frm;
        /// <summary>
        /// Stays false until the first Showit attaches the double-click handler.
        /// </summary>
        bool firstRun = false;

        IContainer components;
        Ctl_DropShadowPanel ctl_DropShadowPanel1;
        internal Ctl_ImageButton Cmd_Close;
        internal Ctl_listview lvwHist;
        Label label1;

        public Ctl_VerseHist(FrmMain fm)
        {
            InitializeComponent();
            frm = fm;
        }

        public void Display()
        {
            // A second call while the panel is open closes it instead of reloading it.
            if (Visible)
            {
                Visible = false;
                Focus();  SendToBack();
                return;
            }
            else
            {
                // The list is turned back on here because LvwHist_DoubleClick turns it off.
                lvwHist.Enabled = true;
                frm.ClearControls();
                frm.c_Extras.HardExtraSub(hk.k(), ShowitHistory);
            }
        }

        void ShowitHistory()
        {
            Showit(frm.ctlDefinition);
        }

        internal void Showit(Control DisplayControl)
        {
            // As the form's CancelButton, the close button is clicked when Escape is pressed while
            // the panel is open.
            frm.CancelButton = Cmd_Close.cmd_UserControl;
            frm.ActiveControl = Cmd_Close.cmd_UserControl;
            Location = DisplayControl.FormRelativeLocation(frm);
            // Moves the panel 4 pixels left and 20 pixels up from the display control's
            // form-relative origin.
            Location = new Point(Location.X - 4, Location.Y - 20);
            Height = DisplayControl.Height - 30;
            Width = DisplayControl.Width - 9;
            lvwHist.Width = Width - 30;
            // For example, a 500x400 display control gives a 491x370 panel and a list 461 wide and
            // 305 high.
            lvwHist.Height = Height - 30 - lvwHist.Location.Y;
            // Showit runs on every display, so this guard attaches the double-click handler only
            // once.
            if (!firstRun)
            {
                lvwHist.Lvw.DoubleClick += LvwHist_DoubleClick;
                firstRun = true;
            }
            lvwHist.Lvw.Font = new Font(hk.i(), 10f, FontStyle.Regular);
            Cmd_Close.Location = new Point(Width - 40, 8);

            // The active version and its row Index are saved before LoadLvw and restored after it,
            // so loading the list leaves the version's position as it was.
            TabVersion CPVersion = frm.c_ihv.tbVersion;
            int CPIndex = frm.c_ihv.tbVersion.Index;
                  LoadLvw();
            // restore position in this tab
            frm.c_ihv.tbVersion = CPVersion;
            frm.c_ihv.tbVersion.Index = CPIndex;

            BringToFront();
            Show();
        }

        void LoadLvw()
        {
            lvwHist.ClearItems();
            lvwHist.Lvw.HeaderStyle = ColumnHeaderStyle.Clickable;
            lvwHist.Lvw.Columns.Clear();
            // The first column is 95 wide, and the second takes the rest less 17. For example, a
            // 461-wide list gives columns of 95 and 349.
            int[] icol = new int[] { 95, lvwHist.Width - 95 - 17 };
            string[] icoltxt = new string[] {hk.L(), hk.l()};
            lvwHist.Lvw_LoadColumns(icol, icoltxt);

            TabVerseHist tbCurrentHist = frm.c_ihv.c_settings.tbVerseHist;
            // Walks the history from the last row to the first, so the most recently stored entry
            // is listed at the top.
            for (int i = tbCurrentHist.Count - 1; i >= 0; i--)
            {
                tbCurrentHist.Index = i;
                // Each history row's first string must be at least 8 characters long. Its first 8
                // form the key for the reference, the text and the item Tag.
                var subitemarr = new System.Collections.Generic.List<string>() {
                    frm.c_ihv.GetBookVerseAbbrev(tbCurrentHist.GetString(0).Substring(0, 8)),
                    frm.c_ihv.GetVerse_Active(tbCurrentHist.GetString(0).Substring(0, 8))
                };
                // The 8-character key stored as the Tag is what SetActiveVerse passes to
                // navigation.
                lvwHist.AddSubItems(subitemarr, tbCurrentHist.GetString(0).Substring(0, 8));
            }
            // Items[0] exists only when history has rows.
            if (tbCurrentHist.Count > 0)
            {
                lvwHist.Lvw.Items[0].Selected = true;
            }


        }

        void SetActiveVerse()
        {
            try
            {
                // With nothing selected this throws, and the empty catch leaves the chapter
                // unchanged.
                frm.ctlVerse.LoadChapterNavigate(lvwHist.Lvw.SelectedItems[0].Tag.ToString());
                // The panel is hidden only once navigation has returned without throwing.
                Visible = false;
            }
            catch (Exception)
            {
            }
        }

        void LvwHist_DoubleClick(object sender, EventArgs e)
        {
            // Hiding happens before navigation, so the panel closes even when nothing is selected.
            Visible = false;
            // Display re-enables the list the next time it opens the panel.
            lvwHist.Enabled = false;
            SetActiveVerse();
        }

        void Cmd_Close_Click(object sender, EventArgs e)
        {
            Visible = false;
        }





        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// These sizes and positions are design-time defaults. Showit resizes the panel and list
        /// and moves Cmd_Close each time it runs.
        /// </summary>
        void InitializeComponent()
        {
            ctl_DropShadowPanel1 = new Ctl_DropShadowPanel();
            label1 = new Label();
            Cmd_Close = new Ctl_ImageButton();
            lvwHist = new Ctl_listview();
            ctl_DropShadowPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // ctl_DropShadowPanel1
            // 
            ctl_DropShadowPanel1.BackColor = Color.Transparent;
            ctl_DropShadowPanel1.BorderColor = Color.White;
            ctl_DropShadowPanel1.Controls.Add(label1);
            ctl_DropShadowPanel1.Controls.Add(Cmd_Close);
            ctl_DropShadowPanel1.Controls.Add(lvwHist);
            ctl_DropShadowPanel1.Dock = DockStyle.Fill;
            ctl_DropShadowPanel1.GradientEndColor = Color.Gray;
            ctl_DropShadowPanel1.GradientStartColor = Color.White;
            ctl_DropShadowPanel1.Image = null;
            ctl_DropShadowPanel1.ImageLocation = new Point(4, 4);
            ctl_DropShadowPanel1.Location = new Point(0, 0);
            ctl_DropShadowPanel1.Name = hk.d();
            ctl_DropShadowPanel1.Shad_ShadowColor = Color.Black;
            ctl_DropShadowPanel1.Size = new Size(340, 280);
            ctl_DropShadowPanel1.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font(hk.i(), 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.Location = new Point(5, 7);
            label1.Name = hk.M();
            label1.Size = new Size(205, 24);
            label1.TabIndex = 28;
            label1.Text = hk.m();
            // 
            // Cmd_Close
            // 
            Cmd_Close.BackColor = Color.Transparent;
            Cmd_Close.BackgroundImageLayout = ImageLayout.Stretch;
            Cmd_Close.Image_Group_IsDefault = false;
            Cmd_Close.Image_Group_Name = hk.N();
            Cmd_Close.ImageButton = EvvoVo.Properties.Resources.close;
            Cmd_Close.ImageButton_High = EvvoVo.Properties.Resources.close_hi;
            Cmd_Close.Location = new Point(317, 8);
            Cmd_Close.Name = hk.n();
            Cmd_Close.Size = new Size(20, 18);
            Cmd_Close.TabIndex = 27;
            Cmd_Close.Text_Button = hk.a();
            Cmd_Close.Text_Color = Color.Black;
            Cmd_Close.Text_Tooltip = hk.a();
            Cmd_Close.Click += Cmd_Close_Click;
            // 
            // lvwHist
            // 
            lvwHist.BackColor = Color.Transparent;
            lvwHist.Location = new Point(3, 35);
            lvwHist.Name = hk.O();
            lvwHist.Size = new Size(303, 242);
            lvwHist.TabIndex = 0;
            // 
            // Ctl_VerseHist
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(ctl_DropShadowPanel1);
            Name = hk.o();
            Size = new Size(340, 280);
            ctl_DropShadowPanel1.ResumeLayout(false);
            ctl_DropShadowPanel1.PerformLayout();
            ResumeLayout(false);

        }


    }
}
