/*
 * Wraps an owner-drawn details ListView in a drop-shadow panel and paints each row from a per-row
 * state kept in lvw_ItemDisplay, a list parallel to Lvw.Items. Items added through AddItem or
 * AddSubItems append a matching ini state. Selection changes set states to sel or ini and record
 * selected indexes in lvw_SelIndexes, while mouse moves mark the hovered unselected row
 * selNoHover. Each state change invalidates just that row, and DrawSubItem then fills the cell
 * with the gradient for its state before drawing the text. The Common methods take the list view
 * and state lists as parameters.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;

namespace EvvoVo
{
    
    public class Ctl_lvwmulti:UserControl
    {
        private IContainer components;

        /// <summary>
        /// These are the row paint states. The code here sets ini, sel and selNoHover, and
        /// DrawSubitemCommon paints every value other than sel and selNoHover with the background
        /// gradient.
        /// </summary>
        public enum Elvw_Display_States
        {
            none, ini, sel, wasSelected, disabled, selNoHover, wasNoSelHover, dragMove, dragCopy, dragIllegal
        }

        /// <summary>
        /// Holds one Elvw_Display_States value per Lvw item, in the same order. Drawing and hover
        /// code index it by item index, so every add or clear of items has to update it as well.
        /// </summary>
        internal ArrayList lvw_ItemDisplay;
        /// <summary>
        /// Set while MoveMouseCommon runs from Lvw_MouseMove, so a mouse event arriving during that
        /// call is skipped rather than nested.
        /// </summary>
        private bool b_MoveMouse = false;
        internal MouseEventArgs LvwMouseEventArgs;

        /// <summary>
        /// Gradient pairs, each given as start colour then end colour: Focused for selected rows,
        /// NoFocus for the hovered unselected row, and Background for every other row.
        /// </summary>
        internal static Color _Color_Focused2 = Color.FromArgb(136, 208, 246);
        internal static Color _Color_Focused1 = Color.FromArgb(204, 240, 255);
        internal static Color _Color_NoFocus2 = Color.FromArgb(188, 188, 188);
        internal static Color _Color_NoFocus1 = Color.FromArgb(236, 236, 236);
        internal static Color _Color_PrevNoFocus2 = Color.FromArgb(236, 236, 236);
        internal static Color _Color_PrevNoFocus1 = Color.FromArgb(253, 253, 253);
        internal static Color _Color_Background1 = Color.FromArgb(245, 253, 255);
        internal static Color _Color_Background2 = Color.FromArgb(220, 230, 234);
 
        internal ListViewItem lvw_LastItem;
        /// <summary>
        /// Maps the index of each selected item to its text; entries are added and removed in
        /// SelectedIndexChangedCommon.
        /// </summary>
        internal Hashtable lvw_SelIndexes;
        internal bool b_ItemSelectionInProgress;
        internal ListViewItemSelectionChangedEventArgs lvw_SelItem;
        internal ArrayList lvw_WasSelected;
        internal ListView Lvw;
        private Ctl_DropShadowPanel ctl_DropShadowPanel1;

        public Ctl_lvwmulti() // Constructor
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            DoubleBuffered = true;
            UpdateStyles();
            BackColor = Color.Transparent;

            // Owner drawing in details view makes the list raise DrawSubItem for every cell, which
            // this control uses to paint row backgrounds; the header row is hidden.
            Lvw.OwnerDraw = true;
            Lvw.HeaderStyle = ColumnHeaderStyle.None;
            Lvw.FullRowSelect = true;


            if (this.lvw_ItemDisplay == null)
            {
                this.lvw_ItemDisplay = new ArrayList();
            }
            if (this.lvw_WasSelected == null)
            {
                this.lvw_WasSelected = new ArrayList();
            }
            if (this.lvw_SelIndexes == null)
            {
                this.lvw_SelIndexes = new Hashtable();
            } 
            Lvw.MouseLeave += Lvw_MouseLeave;
        }

        private void Lvw_MouseLeave( Object sender, EventArgs e)
        {

            // Clears only the hover highlight when the pointer leaves the list; rows in the sel
            // state keep their selected colour.
            for (int i = 0; i < this.lvw_ItemDisplay.Count; i++)
            {
                if ((int)this.lvw_ItemDisplay[i] == (int)Elvw_Display_States.selNoHover)
                {
                    this.lvw_ItemDisplay[i] = (int)Elvw_Display_States.ini;
                }
                this.Lvw.Invalidate();
            }
        }

        public void AddItem(string strAdd, string Tag)
        {
            ListViewItem l;
            l = new ListViewItem(strAdd);
            // The text goes into the item and also into a first subitem, so it appears in both the
            // first and second columns.
            l.SubItems.Add(strAdd);
            l.Tag = Tag;
            Lvw.Items.Add(l);
            // Keeps lvw_ItemDisplay the same length as Lvw.Items, so the new row's state sits at
            // the new item's index.
            this.lvw_ItemDisplay.Add((int)Elvw_Display_States.ini);
        }

        public void AddSubItems( List<string> strAdd , string Tag)
        {
            

            // The first string becomes the item text and each later string the next subitem; an
            // empty list makes strAdd[0] throw ArgumentOutOfRangeException.
            ListViewItem l = new ListViewItem(strAdd[0]);
              
            for (int i = 1; i < strAdd.Count; i++)
            {
                l.SubItems.Add(strAdd[i]);
            }
            l.Tag = Tag;
            Lvw.Items.Add(l);
            this.lvw_ItemDisplay.Add((int)Elvw_Display_States.ini);
        }

        public void ClearItems()
        {
            // Clears the items, their row states and the selection table together, so indexes
            // start again from zero in all three.
            Lvw.Items.Clear();
            this.lvw_ItemDisplay.Clear();
            this.lvw_SelIndexes.Clear();
        }

        private void Lvw_DrawColumnHeader(Object sender, DrawListViewColumnHeaderEventArgs e)
        {

            // Left alignment keeps the default near alignment of a new StringFormat; Center and
            // Right map to Center and Far.
            using (var sf = new StringFormat())
            {
                switch (e.Header.TextAlign)
                {
                    case HorizontalAlignment.Center:
                        {
                            sf.Alignment = StringAlignment.Center;
                            break;
                        }

                    case HorizontalAlignment.Right:
                        {
                            sf.Alignment =StringAlignment.Far;
                            break;
                        }
                }

                e.DrawBackground();

                using (var f = new Font( Global.FontInversion , 10, FontStyle.Bold))
                {
                    e.Graphics.DrawString(e.Header.Text, f, Brushes.Black, e.Bounds, sf);
                }
            }
        }

        private void Lvw_DrawSubItem(Object sender, DrawListViewSubItemEventArgs e)
        {
            var b = e.Bounds;
            // Text is drawn in bounds 4 pixels shorter than the cell, while the background fill
            // uses the full cell.
            b.Height -= 4;

            Lvw_DrawSubitemCommon(e, this.lvw_ItemDisplay);
          
            var brush = new SolidBrush(Color.Black);
            e.Graphics.DrawString(e.Item.SubItems[e.ColumnIndex].Text, e.Item.Font, brush, b);
            brush.Dispose();
        }

        internal void Lvw_DrawSubitemCommon( DrawListViewSubItemEventArgs e , ArrayList ItemDisplay)
        {

            LinearGradientBrush b = null;

            // With no states recorded, nothing is painted here and the caller still draws the
            // text.
            if (ItemDisplay.Count == 0)
            {
                return;
            }

            try
            {
                if ((Elvw_Display_States)ItemDisplay[e.ItemIndex] == Elvw_Display_States.sel)
                {
                    if (e.Item.GetBounds(ItemBoundsPortion.Entire).Height > 0)
                    {
                        // The brush spans the whole row rather than the cell, so the vertical
                        // gradient lines up across all columns while each call fills only its own
                        // cell. A zero-height row is skipped because LinearGradientBrush throws on
                        // an empty rectangle.
                        b = new LinearGradientBrush(e.Item.GetBounds(ItemBoundsPortion.Entire), _Color_Focused1, _Color_Focused2, LinearGradientMode.Vertical);
                    }
                    else
                        return;
                    try
                    {
                        e.Graphics.FillRectangle(b, e.Bounds);
                    }
                    catch (Exception ex)
                    {

                    }
                    finally
                    {
                        b.Dispose();
                        b = null;
                    }
                }
                else if ((Elvw_Display_States)ItemDisplay[e.ItemIndex] == Elvw_Display_States.selNoHover)
                {
                    b = new LinearGradientBrush(e.Item.GetBounds(ItemBoundsPortion.Entire), _Color_NoFocus1, _Color_NoFocus2, LinearGradientMode.Vertical);
                    try
                    {
                        e.Graphics.FillRectangle(b, e.Bounds);
                    }
                    catch (Exception ex)
                    {

                    }
                    finally
                    {
                        b.Dispose();
                        b = null;
                    }
                }
                else
                {
                    b = new LinearGradientBrush(e.Item.GetBounds(ItemBoundsPortion.Entire), _Color_Background1, _Color_Background2, LinearGradientMode.Vertical);
                    try
                    {
                        e.Graphics.FillRectangle(b, e.Bounds);
                    }
                    catch (Exception ex)
                    {

                    }
                    finally
                    {
                        b.Dispose();
                        b = null;
                    }
                }
            }
            catch ( Exception ex)
            {

            }
        }

        /// <summary>
        /// Moves the hover highlight. lvwLastEvent and g_lastItem are passed by ref, so the
        /// caller's fields keep the last pointer position and last hovered item between events.
        /// </summary>
        internal void MoveMouseCommon(MouseEventArgs e, ref MouseEventArgs lvwLastEvent, ListView lvw, ArrayList lvwWasSelectedidx,  ref ListViewItem g_lastItem , ArrayList ItemDisplay)
        {
            try
            {
                if (ItemDisplay == null || ItemDisplay.Count == 0)
                {
                    return;
                }

                // Only moves of at most one pixel on each axis update the highlight. Trace: from
                // (10,10), a move to (11,10) goes on to hit-testing, while (13,10) is just
                // recorded and returns. The first event only records the point.
                if (lvwLastEvent != null && !(lvwLastEvent.X == e.X & lvwLastEvent.Y == e.Y))
                {

                    if (Math.Abs(lvwLastEvent.X - e.X) > 1 | Math.Abs(lvwLastEvent.Y - e.Y) > 1)
                    {
                        lvwLastEvent = e;
                        return;
                    }

                    ListViewItem it = null;
                    try
                    {
                        it = lvw.GetItemAt(e.X, e.Y);
                    }
                    catch (Exception exept)
                    {
                        return;
                    }

                    if (it != null)
                    {
                        // When the pointer is still over the same row, this returns before the
                        // position is recorded at the end.
                        if (g_lastItem != null && it.Bounds == g_lastItem.Bounds)
                        {
                            return;
                        }

                        // With no previous item, as on the first row reached, the row is
                        // remembered but not highlighted.
                        if (g_lastItem != null)
                        {

                            // Selected rows keep their sel state; only an unselected row gets the
                            // hover state.
                            if (!it.Selected)
                            {
                                ItemDisplay[it.Index] = Elvw_Display_States.selNoHover;
                                
                                lvw.Invalidate(it.GetBounds(ItemBoundsPortion.Entire), false);
                            }

                            // A removed item has Index -1, which this check rejects before it is
                            // used to index the state list.
                            if ( g_lastItem != null && !g_lastItem.Selected & g_lastItem.Index >= 0)
                            {
                                ItemDisplay[g_lastItem.Index] = Elvw_Display_States.ini;
                                lvw.Invalidate(g_lastItem.GetBounds(ItemBoundsPortion.Entire), false);
                            }
                        }

                        g_lastItem = it;
                    }

                }
                lvwLastEvent = e;
            }
            catch ( Exception ex)
            {

            }
        }

        private void Lvw_MouseMove( Object sender, MouseEventArgs e )
        {
            try
            {
                if (!b_MoveMouse)
                {
                    b_MoveMouse = true;
                    // The ref arguments let MoveMouseCommon update LvwMouseEventArgs and
                    // lvw_LastItem directly.
                    MoveMouseCommon(e, ref LvwMouseEventArgs, Lvw, lvw_WasSelected, ref lvw_LastItem , lvw_ItemDisplay );
                    b_MoveMouse = false;
                }
            }
            catch (Exception exept)
            {

            }
        }

        private void Lvw_DoubleClick( Object sender, EventArgs e )
        {
            
        }

        /// <summary>
        /// Stores the last selection event, then updates the selection table and row states for it.
        /// </summary>
        private void Lvw_ItemSelectionChanged( Object sender, ListViewItemSelectionChangedEventArgs e )
        {
            try
            {
                lvw_SelItem = e;
                SelectedIndexChangedCommon(e, lvw_SelIndexes, lvw_ItemDisplay, Lvw);
            }
            catch ( Exception ex)
            {

            }
        }

        internal void SelectedIndexChangedCommon(ListViewItemSelectionChangedEventArgs e, Hashtable hashSel, ArrayList itemDisplay, ListView lvw)
        {
            try
            {
                if (lvw.Items.Count == 0)
                {
                    return;
                }

                // Raised for the duration of the update; the finally block clears it on every
                // return path.
                b_ItemSelectionInProgress = true;
                 
                if (!e.Item.Selected)
                {
                    if (hashSel.Contains(e.ItemIndex ))
                    {
                        hashSel.Remove(e.ItemIndex);
                    }

                    if (itemDisplay.Count > e.ItemIndex)
                    {
                        itemDisplay[e.ItemIndex] = Elvw_Display_States.ini;
                        
                        lvw.Invalidate(e.Item.GetBounds(ItemBoundsPortion.Entire), false);
                        // DoEvents processes pending messages, so the invalidated row repaints
                        // straight away instead of after the handler returns.
                        Application.DoEvents();
                    }
 
                }
                else
                {
                    // The Contains check keeps Hashtable.Add from throwing on a duplicate key; if
                    // Add still fails, the row state is left unchanged.
                    if (!hashSel.Contains(e.ItemIndex))
                    {
                        try
                        {
                            hashSel.Add(e.ItemIndex, e.Item.Text);// need text to prevent sorting resets
                        }
                        catch ( Exception ex)
                        {
                            return;
                        }
                    }

                    // This range check skips a selection event for an item that has no state
                    // entry.
                    if ( e.ItemIndex >= 0 & e.ItemIndex < itemDisplay.Count)
                    {
                        itemDisplay[e.ItemIndex] = Elvw_Display_States.sel;
                        lvw.Invalidate( e.Item.GetBounds(ItemBoundsPortion.Entire), false );
                        Application.DoEvents();
                    }
                    Application.DoEvents();
                }
                return;
            }
            catch ( Exception ex)
            {
                return;
            }
            finally
            {
                b_ItemSelectionInProgress = false;
            }
        }

        private void Lvw_ClientSizeChanged( Object sender, EventArgs e )
        {
            // adjust one col to optimize screen and prevent white space on right side
            if (Lvw.Columns.Count == 1)
            {
                // Example: with one column and a client width of 209, the column becomes 209 wide.
                Lvw.Columns[0].Width = Lvw.ClientSize.Width;
            }
        }

        /// <summary>
        /// Adds one column per entry of widtharray, after any existing columns. columnheader needs
        /// at least as many entries, or the loop throws IndexOutOfRangeException.
        /// </summary>
        internal void Lvw_LoadColumns( int[] widtharray, string[] columnheader)
        {
            for (int i = 0; i < widtharray.Length; i++)
            {
                var c = new ColumnHeader();
                c.Text = columnheader[i];
                c.TextAlign = HorizontalAlignment.Left;
                c.Width = widtharray[i];
                Lvw.Columns.Add(c);
            }
        }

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
            this.ctl_DropShadowPanel1 = new Ctl_DropShadowPanel();
            this.Lvw = new ListView();
            this.ctl_DropShadowPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctl_DropShadowPanel1
            // 
            this.ctl_DropShadowPanel1.BackColor = Color.Transparent;
            this.ctl_DropShadowPanel1.BorderColor = Color.White;
            this.ctl_DropShadowPanel1.Controls.Add(this.Lvw);
            this.ctl_DropShadowPanel1.Dock = DockStyle.Fill;
            this.ctl_DropShadowPanel1.GradientEndColor = Color.LightGray;
            this.ctl_DropShadowPanel1.GradientStartColor = Color.White;
            this.ctl_DropShadowPanel1.Image = null;
            this.ctl_DropShadowPanel1.ImageLocation = new Point(4, 4);
            this.ctl_DropShadowPanel1.Location = new Point(0, 0);
            this.ctl_DropShadowPanel1.Name = "ctl_DropShadowPanel1";
            this.ctl_DropShadowPanel1.Padding = new Padding(3);
            this.ctl_DropShadowPanel1.Shad_ShadowColor = Color.Black;
            this.ctl_DropShadowPanel1.Size = new Size(215, 267);
            this.ctl_DropShadowPanel1.TabIndex = 1;
            // 
            // Lvw
            // 
            this.Lvw.BackColor = Color.FromArgb(242, 242, 242);
            this.Lvw.Dock = DockStyle.Fill;
            this.Lvw.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Lvw.Location = new Point(3, 3);
            this.Lvw.Name = "Lvw";
            this.Lvw.Size = new Size(209, 261);
            this.Lvw.TabIndex = 0;
            this.Lvw.UseCompatibleStateImageBehavior = false;
            this.Lvw.View = View.Details;
            this.Lvw.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(this.Lvw_DrawColumnHeader);
            this.Lvw.DrawSubItem += new DrawListViewSubItemEventHandler(this.Lvw_DrawSubItem);
            this.Lvw.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.Lvw_ItemSelectionChanged);
            this.Lvw.ClientSizeChanged += new EventHandler(this.Lvw_ClientSizeChanged);
            this.Lvw.DoubleClick += new EventHandler(this.Lvw_DoubleClick);
            this.Lvw.MouseMove += new MouseEventHandler(this.Lvw_MouseMove);
            // 
            // Ctl_lvwmulti
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ctl_DropShadowPanel1);
            this.Name = "Ctl_lvwmulti";
            this.Size = new Size(215, 267);
            this.ctl_DropShadowPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
