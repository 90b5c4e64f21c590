/*
 * A custom-drawn list control: a ListView inside a drop-shadow panel, where each row's background
 * depends on a per-row display state. The state list lvw_ItemDisplay is kept index-aligned with
 * Lvw.Items; the add methods append to both and ClearItems empties both. Selection events set rows
 * to sel or back to ini and record them in lvw_SelIndexes, and mouse-move events mark the hovered
 * unselected row as selNoHover. The draw handler reads that state to pick a gradient. Each state
 * change invalidates only that row's bounds, so only that row is repainted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvvoVo
{
    public class Ctl_listview : UserControl
    {
        /// <summary>
        /// One boxed state per row, at the same index as the row in Lvw.Items; the drawing code
        /// reads it with ItemDisplay[e.ItemIndex].
        /// </summary>
        internal ArrayList lvw_ItemDisplay;
        bool b_MoveMouse = false;

        /// <summary>
        /// Last mouse position acted on; MoveMouseCommon compares against it to decide whether a
        /// move is processed.
        /// </summary>
        internal MouseEventArgs LvwMouseEventArgs;
        /// <summary>
        /// Row hovered on the previous processed move; its state is reset to ini when the pointer
        /// reaches another row.
        /// </summary>
        internal ListViewItem lvw_LastItem;
        /// <summary>
        /// Maps a selected row's index to its text; entries are added on select and removed on
        /// deselect.
        /// </summary>
        internal Hashtable lvw_SelIndexes;
        internal bool b_ItemSelectionInProgress = false;
        internal ListViewItemSelectionChangedEventArgs lvw_SelItem = null;
        internal ArrayList lvw_WasSelected;

        private System.ComponentModel.IContainer components = null;
        private ColumnHeader Book;
        internal System.Windows.Forms.ListView Lvw;
        private Ctl_DropShadowPanel ctl_DropShadowPanel1;


        /// <summary>
        /// Row states kept in lvw_ItemDisplay; drawing treats sel and selNoHover specially, and any
        /// other state gets the background gradient.
        /// </summary>
        public enum Elvw_Display_States { none = 0, ini = 1, sel = 2, wasSelected = 3, disabled = 4, selNoHover = 5, wasNoSelHover = 6, dragMove = 7, dragCopy = 8, dragIllegal = 9 }

        /// <summary>
        /// Colour pairs are used as start and end of vertical gradients: Focused for selected rows,
        /// NoFocus for hovered rows, Background for all other rows.
        /// </summary>
        internal static Color _Color_Focused2 = Color.FromArgb(136, 208, 246);// '88d0f6  this is the inner gradient border
        internal static Color _Color_Focused1 = Color.FromArgb(204, 240, 255);// 'ccf0ff  this color is for the outer gradient border color
        internal static Color _Color_NoFocus2 = Color.FromArgb(188, 188, 188);// 'bcbcbc
        internal static Color _Color_NoFocus1 = Color.FromArgb(236, 236, 236);// 'ececec
        internal static Color _Color_PrevNoFocus2 = Color.FromArgb(236, 236, 236);// 'ececec
        internal static Color _Color_PrevNoFocus1 = Color.FromArgb(253, 253, 253);// 'fdfdfd

        internal static Color _Color_Background2 = Color.FromArgb(220, 230, 234);// 'dce6ea
        internal static Color _Color_Background1 = Color.FromArgb(245, 253, 255);// 'f5fdff


        public Ctl_listview()
        {
            InitializeComponent();

            // User painting with double buffering and a transparent back colour lets the
            // drop-shadow panel show around the list without flicker.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            DoubleBuffered = true;
            UpdateStyles();
            BackColor = Color.Transparent;
            // OwnerDraw must be on, or the ListView never raises the DrawSubItem event that paints
            // rows.
            Lvw.OwnerDraw = true;
            Lvw.HeaderStyle = ColumnHeaderStyle.None;
            Lvw.FullRowSelect = true;

            if (lvw_ItemDisplay == null)
            {
                lvw_ItemDisplay = new ArrayList();
            }

            if (lvw_WasSelected == null)
            {
                lvw_WasSelected = new ArrayList();
            }

            if (lvw_SelIndexes is null)
            {
                lvw_SelIndexes = new System.Collections.Hashtable();
            }
            // Wired here rather than in InitializeComponent, alongside the other Lvw handlers.
            Lvw.MouseLeave += Lvw_MouseLeave;
        }



        /// <summary>
        /// Clears hover highlighting when the pointer leaves the list: each selNoHover entry
        /// returns to ini and the list is repainted.
        /// </summary>
        private void Lvw_MouseLeave(object sender, EventArgs e)
        {
            for (int i = 0; i < lvw_ItemDisplay.Count; i++)
            {
                if ((int)lvw_ItemDisplay[i] == (int)Elvw_Display_States.selNoHover)
                {
                    lvw_ItemDisplay[i] = (int)Elvw_Display_States.ini;
                }
                Lvw.Invalidate();
            }
        }
        /// <summary>
        /// Adds a row whose text is also added as its first subitem, so a second column would show
        /// the same string. The matching ini state is appended to keep the state list aligned with
        /// Items.
        /// </summary>
        public void AddItem(string strAdd, string Tag)
        {
            var lvw = new ListViewItem(strAdd);
            lvw.SubItems.Add(strAdd);

            lvw.Tag = Tag;
            Lvw.Items.Add(lvw);
            lvw_ItemDisplay.Add((int)Elvw_Display_States.ini);
        }

        /// <summary>
        /// strAdd[0] becomes the row text and the rest become subitems; an empty list throws on
        /// strAdd[0].
        /// </summary>
        public void AddSubItems(List<string> strAdd, string Tag)
        {
            var lvw = new ListViewItem(strAdd[0]);
            for (int i = 1; i <= strAdd.Count - 1; i++)
            {
                lvw.SubItems.Add(strAdd[i]);
            }
            lvw.Tag = Tag;
            Lvw.Items.Add(lvw);
            lvw_ItemDisplay.Add((int)Elvw_Display_States.ini);
        }

        /// <summary>
        /// Both lists are cleared together so that row indexes and state indexes stay aligned for
        /// later adds.
        /// </summary>
        public void ClearItems()
        {
            Lvw.Items.Clear();
            lvw_ItemDisplay.Clear();
            lvw_SelIndexes.Clear();
        }





        private void Lvw_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Only Center and Right change the format; Left keeps the StringFormat default of near
            // alignment.
            using (StringFormat sf = new StringFormat())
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
                            sf.Alignment = StringAlignment.Far;
                            break;
                        }
                }

                e.DrawBackground();
                using (Font f = new Font(ha.hk.i(), 10, FontStyle.Bold))
                {
                    e.Graphics.DrawString(e.Header.Text, f, Brushes.Black,
                                          e.Bounds, sf);
                }
            }
        }

        private void Lvw_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            Rectangle r = e.Bounds;
            // Text is drawn in a rectangle 4 pixels shorter than the cell, after the background
            // fill beneath it.
            r.Height = r.Height - 4;
            Lvw_DrawSubitemCommon(e, lvw_ItemDisplay);

            SolidBrush brush = new SolidBrush(Color.Black);
            e.Graphics.DrawString(e.Item.SubItems[e.ColumnIndex].Text, e.Item.Font, brush, r);
            brush.Dispose();
        }

        /// <summary>
        /// Fills one cell's background according to the row state. The brush spans the whole row's
        /// bounds but fills only the cell, so the cells of a row form one continuous gradient.
        /// Every exception is swallowed, so a failed fill leaves the cell unpainted rather than
        /// breaking the paint cycle.
        /// </summary>
        internal void Lvw_DrawSubitemCommon(DrawListViewSubItemEventArgs e, ArrayList ItemDisplay)
        {
            LinearGradientBrush gb = null;
            if (ItemDisplay.Count == 0)
            {
                return;
            }


            try
            {
                if ((Elvw_Display_States)ItemDisplay[e.ItemIndex] == Elvw_Display_States.sel)
                {
                    // A gradient brush cannot be built on a zero-height rectangle, so such a row
                    // is skipped.
                    if (e.Item.GetBounds(ItemBoundsPortion.Entire).Height > 0)
                    {
                        gb = new LinearGradientBrush(e.Item.GetBounds(ItemBoundsPortion.Entire), _Color_Focused1, _Color_Focused2, LinearGradientMode.Vertical);
                    }
                    else
                    {
                        return;
                    }

                    try
                    {
                        try
                        {
                            e.Graphics.FillRectangle(gb, e.Bounds);
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    finally
                    {
                        gb.Dispose();
                        gb = null;
                    }
                }
                else if ((Elvw_Display_States)ItemDisplay[e.ItemIndex] == Elvw_Display_States.selNoHover)
                {
                    gb = new LinearGradientBrush(e.Item.GetBounds(ItemBoundsPortion.Entire), _Color_NoFocus1, _Color_NoFocus2, LinearGradientMode.Vertical);
                    try
                    {
                        try
                        {
                            e.Graphics.FillRectangle(gb, e.Bounds);
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    finally
                    {
                        gb.Dispose();
                        gb = null;
                    }
                }
                else
                {
                    gb = new LinearGradientBrush(e.Item.GetBounds(ItemBoundsPortion.Entire), _Color_Background1, _Color_Background2, LinearGradientMode.Vertical);

                    try
                    {
                        try
                        {
                            e.Graphics.FillRectangle(gb, e.Bounds);
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    finally
                    {
                        gb.Dispose();
                        gb = null;
                    }
                }
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Handles hover. The first call only stores the position. A later call at the same point
        /// returns, and a move of more than 1 pixel on either axis stores the new position and
        /// returns. Example: last (10,10), now (11,10) is processed, while now (13,10) is only
        /// stored. A processed move over a new row marks that row selNoHover if it is unselected,
        /// and returns the previously hovered unselected row to ini.
        /// </summary>
        internal void MoveMouseCommon(MouseEventArgs e, ref MouseEventArgs lvwLastEvent, System.Windows.Forms.ListView lvw, ArrayList lvwWasSelectedidx, ref ListViewItem g_lastItem, ArrayList ItemDisplay)
        {
            try
            {
                if (ItemDisplay == null || ItemDisplay.Count == 0)
                {
                    return;
                }

                if (!(lvwLastEvent == null))
                {
                    if ((lvwLastEvent.X == e.X & lvwLastEvent.Y == e.Y))
                    {
                        return;
                    }
                    else
                    {
                        //move the mouse/pointer should have been moved at least 1 pixel away from last mouse/pointer position before the mouse hover event gets processed.
                        //this keeps the hover from processing as the event is touchy and can be over zealous
                        if (Math.Abs(lvwLastEvent.X - e.X) > 1 | Math.Abs(lvwLastEvent.Y - e.Y) > 1)
                        {
                            lvwLastEvent = e;
                            return;
                        }
                    }
                    ListViewItem itmAt = null;
                    try
                    {
                        itmAt = lvw.GetItemAt(e.X, e.Y);
                    }
                    catch (Exception ex)
                    {
                        return;
                    }

                    if (!(itmAt == null))
                    {
                        if (!(g_lastItem == null))
                        {
                            // Still over the same row, so nothing needs repainting; lvwLastEvent
                            // is not updated on this path.
                            if (itmAt.Bounds == g_lastItem.Bounds)
                            {
                                return;
                            }

                        }
                        // On the very first row reached nothing is restyled; the row is only
                        // recorded in g_lastItem below.
                        if (!(g_lastItem == null))
                        {

                            if (!itmAt.Selected)
                            {
                                ItemDisplay[itmAt.Index] = Elvw_Display_States.selNoHover;
                                lvw.Invalidate(itmAt.GetBounds(ItemBoundsPortion.Entire), false);
                            }
                            // Selected rows keep their sel state; only an unselected previous row
                            // is reset, and Index must be non-negative to index the state list.
                            if (!(g_lastItem == null) && !g_lastItem.Selected & g_lastItem.Index >= 0)
                            {
                                ItemDisplay[g_lastItem.Index] = Elvw_Display_States.ini;
                                lvw.Invalidate(g_lastItem.GetBounds(ItemBoundsPortion.Entire), false);
                            }
                        }
                        g_lastItem = itmAt;//store the last item we were pointing to for the next mouse hover event so we can return it to the previous display style
                    }
                }
                lvwLastEvent = e;//store a copy so we can throttle the mouse hover processing
            }
            catch (Exception ex)
            {
            }
        }

        private void Lvw_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Flag blocks a nested call while a previous MoveMouseCommon call is still
                // running.
                if ((b_MoveMouse == false))
                {
                    b_MoveMouse = true;
                    MoveMouseCommon(e, ref LvwMouseEventArgs, Lvw, lvw_WasSelected, ref lvw_LastItem, lvw_ItemDisplay);
                    b_MoveMouse = false;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void Lvw_DoubleClick(object sender, EventArgs e)
        {
        }



        private void Lvw_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                // Keeps the latest selection event so other code in the class can read the last
                // changed row.
                lvw_SelItem = e;
                SelectedIndexChangedCommon(e, lvw_SelIndexes, lvw_ItemDisplay, Lvw);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Applies one selection change to the index table and the row state, then repaints that
        /// row. The flag b_ItemSelectionInProgress is true while this runs; the finally block
        /// clears it on every exit path, including early returns and exceptions.
        /// </summary>
        internal void SelectedIndexChangedCommon(ListViewItemSelectionChangedEventArgs e, Hashtable hashSel, ArrayList itemDisplay, System.Windows.Forms.ListView lvw)
        {
            try
            {
                if (lvw.Items.Count == 0)
                {
                    return;
                }
                b_ItemSelectionInProgress = true;

                if (!e.Item.Selected)
                {
                    // A deselected row leaves the table and returns to ini; the count check avoids
                    // indexing past the state list.
                    if (hashSel.Contains(e.ItemIndex))
                    {
                        hashSel.Remove(e.ItemIndex);
                    }
                    if (itemDisplay.Count > e.ItemIndex)
                    {
                        itemDisplay[e.ItemIndex] = Elvw_Display_States.ini;
                        lvw.Invalidate(e.Item.GetBounds(ItemBoundsPortion.Entire), false);
                        // Processes pending messages so the invalidated row repaints before this
                        // handler returns.
                        Application.DoEvents();//allows the drawing the event to process
                    }
                }
                else
                {
                    //add this index to the SelIndexes hashtable
                    if (!hashSel.Contains(e.ItemIndex))
                    {
                        try
                        {
                            // Stores the row text under its index; if Add throws, the handler
                            // returns without updating the state.
                            hashSel.Add(e.ItemIndex, e.Item.Text);

                        }
                        catch (Exception ex)
                        {
                            return;
                        }
                    }
                    // Bounds check keeps a row index outside the state list from throwing.
                    if (e.ItemIndex >= 0 & e.ItemIndex < itemDisplay.Count)
                    {
                        itemDisplay[e.ItemIndex] = Elvw_Display_States.sel;
                        lvw.Invalidate(e.Item.GetBounds(ItemBoundsPortion.Entire), false);
                        Application.DoEvents();//allows the drawing the event to process
                    }
                    Application.DoEvents();//allows the drawing the event to process
                }
                b_ItemSelectionInProgress = false;
                return;
            }
            catch (Exception ex)
            {
                return;
            }
            finally
            {
                b_ItemSelectionInProgress = false;
            }
        }

        private void Lvw_ClientSizeChanged(object sender, EventArgs e)
        {
            // A single column is stretched to the client width so the row highlight covers the
            // full width.
            if (Lvw.Columns.Count == 1)
            {
                Lvw.Columns[0].Width = Lvw.ClientSize.Width;
            }
        }



        /// <summary>
        /// Adds one left-aligned column per width; columnheader must have at least as many entries
        /// as widtharray.
        /// </summary>
        internal void Lvw_LoadColumns(int[] widtharray, string[] columnheader)
        {
            for (int c = 0; c <= widtharray.Length - 1; c++)
            {
                Lvw.Columns.Add(new ColumnHeader { Text = columnheader[c], TextAlign = HorizontalAlignment.Left, Width = widtharray[c] });
            }
        }

        /// <summary>
        /// Disposes designer components when disposing is true, then lets the base control release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the ListView fills a drop-shadow panel that has 3 pixels of padding
        /// and fills this control. Paint, selection, resize, double-click and mouse-move handlers
        /// are attached to the ListView.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctl_DropShadowPanel1 = new Ctl_DropShadowPanel();
            this.Lvw = new System.Windows.Forms.ListView();
            this.Book = new ColumnHeader();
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
            this.ctl_DropShadowPanel1.Name = ha.hk.d();
            this.ctl_DropShadowPanel1.Padding = new Padding(3);
            this.ctl_DropShadowPanel1.Shad_ShadowColor = Color.Black;
            this.ctl_DropShadowPanel1.Size = new Size(48, 544);
            this.ctl_DropShadowPanel1.TabIndex = 1;
            // 
            // Lvw
            // 
            this.Lvw.BackColor = Color.FromArgb(242, 242, 242);
            this.Lvw.Columns.AddRange(new ColumnHeader[] { this.Book });
            this.Lvw.Dock = DockStyle.Fill;
            this.Lvw.Font = new Font(ha.hk.J(), 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Lvw.Location = new Point(3, 3);
            this.Lvw.Name = ha.hk.j();
            this.Lvw.Size = new Size(42, 538);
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
            // Book
            // 
            this.Book.Text = ha.hk.a();
            this.Book.Width = 91;
            // 
            // Ctl_listview
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ctl_DropShadowPanel1);
            this.Name = ha.hk.CF();
            this.Size = new Size(48, 544);
            this.ctl_DropShadowPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
