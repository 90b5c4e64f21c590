/*
 * Shows the bookmarked verses in a list placed over another control of the main form, and opens
 * the chosen verse. Display works as a toggle: when the control is visible it hides it, and
 * otherwise it clears the form's controls and hands Showit to c_Extras.HardExtraSub as a callback.
 * Showit sizes the control to its host, fills the list from the settings bookmark table and brings
 * it to the front. A double-click loads the chapter for the selected row and hides the control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace EvvoVo
{
    public partial class Ctl_Bookmarks : UserControl
    {
        internal EvvoVo.FrmMain frm;

        public Ctl_Bookmarks(EvvoVo.FrmMain fm)
        {
            InitializeComponent();  
            frm = fm;
            
        }

        public void Display()
        {
            if(this.Visible)
            {
                this.Visible = false;
                // Calling Display again while the control is shown closes it instead of reloading
                // it.
                this.Focus();
                this.SendToBack();
                return; 
            }
            frm.ClearControls();
            frm.c_Extras.HardExtraSub(ha.hk.an(), () => Showit());
        }
        public void Showit()
        {
            Showit(frm.ctlExamine);
        }

        internal void Showit(Control DisplayControl)
        {
            frm.CancelButton = Cmd_Close.cmd_UserControl;
            frm.ActiveControl = Cmd_Close.cmd_UserControl;

            var ptLoc = DisplayControl.FormRelativeLocation(frm);

            // The offsets sit the control slightly up and left of its host; for example, a host at
            // (100, 200) puts this control at (96, 180).
            this.Location = new Point(ptLoc.X - 4, ptLoc.Y - 20);

            this.Height = DisplayControl.Height - 30;
            this.Width = DisplayControl.Width - 9;
            lvwBM.Width = this.Width - 30;
            lvwBM.Height = this.Height - 30 - lvwBM.Location.Y;
            // Removing the handler before adding it keeps a single subscription, so repeated
            // Showit calls do not open the verse more than once per double-click.
            lvwBM.Lvw.DoubleClick -= LvwBM_DoubleClick;
            lvwBM.Lvw.DoubleClick += LvwBM_DoubleClick;
            lvwBM.Lvw.Font = new Font(ha.hk.i(), 10, FontStyle.Regular);
            Cmd_Close.Location = new Point(this.Width - 40, 8);
            LoadLvw();
            this.BringToFront();
            this.Show();
        }
        private void LoadLvw()
        {
            lvwBM.ClearItems();
            lvwBM.Lvw.HeaderStyle = ColumnHeaderStyle.Clickable;
            lvwBM.Lvw.Columns.Clear();
            // The second column takes the remaining width; for example, a list 424 wide gives
            // columns of 95 and 312.
            int[] Widths = {95, lvwBM.Width - 95 - 17};
            string[] ColHeadings = {ha.hk.L(), ha.hk.l() };
            lvwBM.Lvw_LoadColumns(Widths, ColHeadings);
            
            var tb = frm.c_ihv.c_settings.tbBookMarks;

            // The loop walks the table from its last row to its first, so the last stored bookmark
            // is listed first. Setting tb.Index selects the row that GetString(1) reads, and that
            // value becomes the row's tag.
            for (var i = tb.Count - 1;i>= 0; i--)   
            {
                tb.Index = i;
                var sL = new List<string> { frm.c_ihv.GetBookVerseAbbrev(tb.GetString(1)),
                    frm.c_ihv.GetVerse_Active(tb.GetString(1)) };
                lvwBM.AddSubItems(sL, tb.GetString(1));
                
            }

            // This guard skips the selection when there are no bookmarks, because Items[0] would
            // otherwise throw.
            if(tb.Count > 0) 
                lvwBM.Lvw.Items[0].Selected = true;

        }

        private void SetActiveVerse()
        {
            // If no row is selected, SelectedItems[0] throws. The empty catch swallows this, and
            // the control stays visible.
            try
            {
                frm.ctlVerse.LoadChapterNavigate(lvwBM.Lvw.SelectedItems[0].Tag.ToString());
                this.Visible = false;
            }
            catch (Exception) { }
        }
        private void LvwBM_DoubleClick(object sender, EventArgs e)
        {
            SetActiveVerse();
        }

        private void Cmd_Close_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }
    }
}
